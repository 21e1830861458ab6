#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"

namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTNAVFormTabDto 
    {
        private long _id;
        private long _formId;
        private string _tabName;
        private string _localizedName;
        private long _ownerUserId;
        private string _ownerUserName;
        private int _tabOrder;
        private bool _visible;
        private string _copyReplaceTxt;
        private bool _copyReplaceIsReplace;
        private bool _copyReplaceFlag;
        private int _editFlag;
        private int _tenantId;
        private string _programArea;
        private long _lastChanged;
        private long _creatorUserId;
        private System.DateTimeOffset _creationTime;
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
        private System.Nullable<long> _lastModifierUserId;
        private bool _isDeleted;
        private System.Nullable<long> _deleterUserId;
        private System.Nullable<System.DateTimeOffset> _deletionTime;
        private System.Collections.Generic.ICollection<PTGetPTNAVFormTabResourceDto> _resources;
        private int _resourcesCount;
        private System.Collections.Generic.ICollection<PTGetPTNAVFormTabResourceDto> _resourcesAvailable;
        private System.Collections.Generic.ICollection<PTGetPTNAVFormTabShareDto> _shares;
        private System.Collections.Generic.ICollection<long> _shareIdsToDelete;
        private object _tabFg;
        private object _resourcesFg;
        private object _sharesFg;

        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("formId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormId
        {
            get { return _formId; }
            set { _formId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tabName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TabName
        {
            get { return _tabName; }
            set { _tabName = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("localizedName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocalizedName
        {
            get { return _localizedName; }
            set { _localizedName = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ownerUserId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long OwnerUserId
        {
            get { return _ownerUserId; }
            set { _ownerUserId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ownerUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OwnerUserName
        {
            get { return _ownerUserName; }
            set { _ownerUserName = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tabOrder", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabOrder
        {
            get { return _tabOrder; }
            set { _tabOrder = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("visible", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("copyReplaceTxt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CopyReplaceTxt
        {
            get { return _copyReplaceTxt; }
            set { _copyReplaceTxt = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("copyReplaceIsReplace", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool CopyReplaceIsReplace
        {
            get { return _copyReplaceIsReplace; }
            set { _copyReplaceIsReplace = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("copyReplaceFlag", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool CopyReplaceFlag
        {
            get { return _copyReplaceFlag; }
            set { _copyReplaceFlag = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("editFlag", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EditFlag
        {
            get { return _editFlag; }
            set { _editFlag = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreatorUserId
        {
            get { return _creatorUserId; }
            set { _creatorUserId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime
        {
            get { return _creationTime; }
            set { _creationTime = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime
        {
            get { return _lastModificationTime; }
            set { _lastModificationTime = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId
        {
            get { return _lastModifierUserId; }
            set { _lastModifierUserId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId
        {
            get { return _deleterUserId; }
            set { _deleterUserId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DeletionTime
        {
            get { return _deletionTime; }
            set { _deletionTime = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("resources", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormTabResourceDto> Resources
        {
            get { return _resources; }
            set { _resources = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("resourcesCount", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ResourcesCount
        {
            get { return _resourcesCount; }
            set { _resourcesCount = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("resourcesAvailable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormTabResourceDto> ResourcesAvailable
        {
            get { return _resourcesAvailable; }
            set { _resourcesAvailable = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("shares", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormTabShareDto> Shares
        {
            get { return _shares; }
            set { _shares = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("shareIdsToDelete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> ShareIdsToDelete
        {
            get { return _shareIdsToDelete; }
            set { _shareIdsToDelete = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tabFg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TabFg
        {
            get { return _tabFg; }
            set { _tabFg = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("resourcesFg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ResourcesFg
        {
            get { return _resourcesFg; }
            set { _resourcesFg = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("sharesFg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object SharesFg
        {
            get { return _sharesFg; }
            set { _sharesFg = value; }
        }
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8625
