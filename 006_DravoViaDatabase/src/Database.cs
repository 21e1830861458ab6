using System.Collections.Generic;
using Newtonsoft.Json;

// ReSharper disable once CheckNamespace
namespace DravoVia.Database {
    #region PTGetPTNAVFormResourceForWeb

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTNAVFormResourceSecurityUserDto {
        private long id;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get { return id; }
            set { id = value; }
        }

        private long formId;

        [Newtonsoft.Json.JsonProperty("formId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormId {
            get { return formId; }
            set { formId = value; }
        }

        private string formName;

        [Newtonsoft.Json.JsonProperty("formName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormName {
            get { return formName; }
            set { formName = value; }
        }

        private string resourceName;

        [Newtonsoft.Json.JsonProperty("resourceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceName {
            get { return resourceName; }
            set { resourceName = value; }
        }

        private string resourceAlias;

        [Newtonsoft.Json.JsonProperty("resourceAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceAlias {
            get { return resourceAlias; }
            set { resourceAlias = value; }
        }

        private string resourceHint;

        [Newtonsoft.Json.JsonProperty("resourceHint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceHint {
            get { return resourceHint; }
            set { resourceHint = value; }
        }

        private string resourceSection;

        [Newtonsoft.Json.JsonProperty("resourceSection", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceSection {
            get { return resourceSection; }
            set { resourceSection = value; }
        }

        private string resourceAttributes;

        [Newtonsoft.Json.JsonProperty("resourceAttributes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceAttributes {
            get { return resourceAttributes; }
            set { resourceAttributes = value; }
        }

        private string importPropertyAlias;

        [Newtonsoft.Json.JsonProperty("importPropertyAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportPropertyAlias {
            get { return importPropertyAlias; }
            set { importPropertyAlias = value; }
        }

        private string importPropertyAliasSeparator;

        [Newtonsoft.Json.JsonProperty("importPropertyAliasSeparator", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportPropertyAliasSeparator {
            get { return importPropertyAliasSeparator; }
            set { importPropertyAliasSeparator = value; }
        }

        private string resourceProcedure;

        [Newtonsoft.Json.JsonProperty("resourceProcedure", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceProcedure {
            get { return resourceProcedure; }
            set { resourceProcedure = value; }
        }

        private string resourceProcedureParams;

        [Newtonsoft.Json.JsonProperty("resourceProcedureParams", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceProcedureParams {
            get { return resourceProcedureParams; }
            set { resourceProcedureParams = value; }
        }

        private string resourceDataType;

        [Newtonsoft.Json.JsonProperty("resourceDataType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceDataType {
            get { return resourceDataType; }
            set { resourceDataType = value; }
        }

        private string importProperty;

        [Newtonsoft.Json.JsonProperty("importProperty", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportProperty {
            get { return importProperty; }
            set { importProperty = value; }
        }

        private int resourceOrder;

        [Newtonsoft.Json.JsonProperty("resourceOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ResourceOrder {
            get { return resourceOrder; }
            set { resourceOrder = value; }
        }

        private string controlType;

        [Newtonsoft.Json.JsonProperty("controlType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlType {
            get { return controlType; }
            set { controlType = value; }
        }

        private int controlWidth;

        [Newtonsoft.Json.JsonProperty("controlWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ControlWidth {
            get { return controlWidth; }
            set { controlWidth = value; }
        }

        private long resourceTypeId;

        [Newtonsoft.Json.JsonProperty("resourceTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ResourceTypeId {
            get { return resourceTypeId; }
            set { resourceTypeId = value; }
        }

        private string resourceTypeName;

        [Newtonsoft.Json.JsonProperty("resourceTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceTypeName {
            get { return resourceTypeName; }
            set { resourceTypeName = value; }
        }

        private bool hasDynamicCellTemplate;

        [Newtonsoft.Json.JsonProperty("hasDynamicCellTemplate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasDynamicCellTemplate {
            get { return hasDynamicCellTemplate; }
            set { hasDynamicCellTemplate = value; }
        }

        private string editor;

        [Newtonsoft.Json.JsonProperty("editor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Editor {
            get { return editor; }
            set { editor = value; }
        }

        private string filterType;

        [Newtonsoft.Json.JsonProperty("filterType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FilterType {
            get { return filterType; }
            set { filterType = value; }
        }

        private bool required;

        [Newtonsoft.Json.JsonProperty("required", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Required {
            get { return required; }
            set { required = value; }
        }

        private bool importRequired;

        [Newtonsoft.Json.JsonProperty("importRequired", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ImportRequired {
            get { return importRequired; }
            set { importRequired = value; }
        }

        private bool? import;

        [Newtonsoft.Json.JsonProperty("import", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Import {
            get { return import; }
            set { import = value; }
        }

        private bool visible;

        [Newtonsoft.Json.JsonProperty("visible", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Visible {
            get { return visible; }
            set { visible = value; }
        }

        private bool enabled;

        [Newtonsoft.Json.JsonProperty("enabled", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Enabled {
            get { return enabled; }
            set { enabled = value; }
        }

        private bool @readonly;

        [Newtonsoft.Json.JsonProperty("readonly", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Readonly {
            get { return @readonly; }
            set { @readonly = value; }
        }

        private bool? importAliasExists;

        [Newtonsoft.Json.JsonProperty("importAliasExists", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ImportAliasExists {
            get { return importAliasExists; }
            set { importAliasExists = value; }
        }

        private string exportProperty;

        [Newtonsoft.Json.JsonProperty("exportProperty", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExportProperty {
            get { return exportProperty; }
            set { exportProperty = value; }
        }

        private string displayProperty;

        [Newtonsoft.Json.JsonProperty("displayProperty", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayProperty {
            get { return displayProperty; }
            set { displayProperty = value; }
        }

        private string @class;

        [Newtonsoft.Json.JsonProperty("class", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Class {
            get { return @class; }
            set { @class = value; }
        }
    }

    #endregion

    #region PTNAVCustomFormColumnsDto

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVCustomFormColumnsDto {
        private long formId;

        [Newtonsoft.Json.JsonProperty("formId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormId {
            get { return formId; }
            set { formId = value; }
        }

        private string formName;

        [Newtonsoft.Json.JsonProperty("formName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormName {
            get { return formName; }
            set { formName = value; }
        }

        private string resourceName;

        [Newtonsoft.Json.JsonProperty("resourceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceName {
            get { return resourceName; }
            set { resourceName = value; }
        }

        private string resourceAlias;

        [Newtonsoft.Json.JsonProperty("resourceAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceAlias {
            get { return resourceAlias; }
            set { resourceAlias = value; }
        }

        private int resourceOrder;

        [Newtonsoft.Json.JsonProperty("resourceOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ResourceOrder {
            get { return resourceOrder; }
            set { resourceOrder = value; }
        }

        private int controlWidth;

        [Newtonsoft.Json.JsonProperty("controlWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ControlWidth {
            get { return controlWidth; }
            set { controlWidth = value; }
        }

        private string resourceTypeName;

        [Newtonsoft.Json.JsonProperty("resourceTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceTypeName {
            get { return resourceTypeName; }
            set { resourceTypeName = value; }
        }

        private bool visible;

        [Newtonsoft.Json.JsonProperty("visible", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Visible {
            get { return visible; }
            set { visible = value; }
        }

        private bool enabled;

        [Newtonsoft.Json.JsonProperty("enabled", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Enabled {
            get { return enabled; }
            set { enabled = value; }
        }

        private bool? import;

        [Newtonsoft.Json.JsonProperty("import", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Import {
            get { return import; }
            set { import = value; }
        }

        private bool? importAliasExists;

        [Newtonsoft.Json.JsonProperty("importAliasExists", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ImportAliasExists {
            get { return importAliasExists; }
            set { importAliasExists = value; }
        }
    }

    #endregion

    #region PTNAVCustomFormRowsDto

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVCustomFormRowsDto {
        private long formId;

        [Newtonsoft.Json.JsonProperty("formId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormId {
            get { return formId; }
            set { formId = value; }
        }

        private string formName;

        [Newtonsoft.Json.JsonProperty("formName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormName {
            get { return formName; }
            set { formName = value; }
        }

        private string settingName;

        [Newtonsoft.Json.JsonProperty("settingName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SettingName {
            get { return settingName; }
            set { settingName = value; }
        }

        private ICollection<PTNAVCustomFormColumnsDto> rows;

        [Newtonsoft.Json.JsonProperty("rows", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ICollection<PTNAVCustomFormColumnsDto> Rows {
            get { return rows; }
            set { rows = value; }
        }
    }

    #endregion
}
