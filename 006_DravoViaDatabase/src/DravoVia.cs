namespace DravoVia.Database {
    
    
    /// <summary>
    /// DTO for a trailer audit entry.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetTrailerAuditDto {
        
        private System.Nullable<long> _trailerAuditId;
        
        private string _auditType;
        
        private string _trailerNumber;
        
        private System.Nullable<int> _loadPaymentTicket;
        
        private string _trailerstate;
        
        private string _jobNumber;
        
        private string _persistentName;
        
        private string _columnChanged;
        
        private System.DateTimeOffset _auditTime;
        
        private string _value;
        
        private System.Nullable<System.DateTimeOffset> _valueDateTime;
        
        private string _updatedValue;
        
        private System.Nullable<System.DateTimeOffset> _updatedValueDateTime;
        
        private string _updatedValue2;
        
        private System.Nullable<System.DateTimeOffset> _updatedValue2DateTime;
        
        private string _updatedValue3;
        
        private System.Nullable<System.DateTimeOffset> _updatedValue3DateTime;
        
        private string _comment;
        
        private string _userName;
        
        private string _programArea;
        
        private System.Nullable<long> _lastChangedTimestamp;
        
        private int _tenantId;
        
        private bool _isDeleted;
        
        private long _userId;
        
        private long _lastChanged;
        
        private long _id;
        
        public System.Nullable<long> TrailerAuditId {
            get {
                return _trailerAuditId;
            }
            set {
                _trailerAuditId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("auditType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AuditType {
            get {
                return _auditType;
            }
            set {
                _auditType = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailerNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TrailerNumber {
            get {
                return _trailerNumber;
            }
            set {
                _trailerNumber = value;
            }
        }
        
        public System.Nullable<int> LoadPaymentTicket {
            get {
                return _loadPaymentTicket;
            }
            set {
                _loadPaymentTicket = value;
            }
        }
        
        public string Trailerstate {
            get {
                return _trailerstate;
            }
            set {
                _trailerstate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber {
            get {
                return _jobNumber;
            }
            set {
                _jobNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("persistentName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersistentName {
            get {
                return _persistentName;
            }
            set {
                _persistentName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("columnChanged", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColumnChanged {
            get {
                return _columnChanged;
            }
            set {
                _columnChanged = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("auditTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime {
            get {
                return _auditTime;
            }
            set {
                _auditTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("valueDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ValueDateTime {
            get {
                return _valueDateTime;
            }
            set {
                _valueDateTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue {
            get {
                return _updatedValue;
            }
            set {
                _updatedValue = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValueDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> UpdatedValueDateTime {
            get {
                return _updatedValueDateTime;
            }
            set {
                _updatedValueDateTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue2 {
            get {
                return _updatedValue2;
            }
            set {
                _updatedValue2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2DateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> UpdatedValue2DateTime {
            get {
                return _updatedValue2DateTime;
            }
            set {
                _updatedValue2DateTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue3 {
            get {
                return _updatedValue3;
            }
            set {
                _updatedValue3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3DateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> UpdatedValue3DateTime {
            get {
                return _updatedValue3DateTime;
            }
            set {
                _updatedValue3DateTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment {
            get {
                return _comment;
            }
            set {
                _comment = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName {
            get {
                return _userName;
            }
            set {
                _userName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return _programArea;
            }
            set {
                _programArea = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChangedTimestamp", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastChangedTimestamp {
            get {
                return _lastChangedTimestamp;
            }
            set {
                _lastChangedTimestamp = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return _tenantId;
            }
            set {
                _tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return _isDeleted;
            }
            set {
                _isDeleted = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return _userId;
            }
            set {
                _userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return _lastChanged;
            }
            set {
                _lastChanged = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetTrailerLocationDetailsForFindTrailerWidgetDto {
        
        private string _number;
        
        private string _location;
        
        private string _programArea;
        
        private System.Collections.Generic.ICollection<string> _errors;
        
        private bool _isPTSqlError;
        
        private int _tenantId;
        
        private bool _isDeleted;
        
        private long _userId;
        
        private long _lastChanged;
        
        private long _id;
        
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Number {
            get {
                return _number;
            }
            set {
                _number = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("location", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Location {
            get {
                return _location;
            }
            set {
                _location = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return _programArea;
            }
            set {
                _programArea = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors {
            get {
                return _errors;
            }
            set {
                _errors = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return _isPTSqlError;
            }
            set {
                _isPTSqlError = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return _tenantId;
            }
            set {
                _tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return _isDeleted;
            }
            set {
                _isDeleted = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return _userId;
            }
            set {
                _userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return _lastChanged;
            }
            set {
                _lastChanged = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }
    }
    
    /// <summary>
    /// To query Nav Complex Table Behind a Form
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVCustomFormInput {
        
        private long _userId;
        
        private string _formName;
        
        private string _settingName;
        
        private int _tenantId;
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return _userId;
            }
            set {
                _userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("formName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormName {
            get {
                return _formName;
            }
            set {
                _formName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("settingName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SettingName {
            get {
                return _settingName;
            }
            set {
                _settingName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return _tenantId;
            }
            set {
                _tenantId = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVCustomFormColumnsUserSettings {
        
        private string _formName;
        
        private System.Collections.Generic.ICollection<PTUserSetting> _userSettings;
        
        private PTNAVCustomFormRowsDto _customForm;
        
        [Newtonsoft.Json.JsonPropertyAttribute("formName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormName {
            get {
                return _formName;
            }
            set {
                _formName = value;
            }
        }
        
        public System.Collections.Generic.ICollection<PTUserSetting> UserSettings {
            get {
                return _userSettings;
            }
            set {
                _userSettings = value;
            }
        }
        
        public PTNAVCustomFormRowsDto CustomForm {
            get {
                return _customForm;
            }
            set {
                _customForm = value;
            }
        }
    }
    
    /// <summary>
    /// Input contract for the NAV column header width-resize endpoint.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVCustomFormColumnWidthResizeInput {
        
        private string _customFormName;
        
        private PTNAVCustomFormColumnsDto _column;
        
        public string CustomFormName {
            get {
                return _customFormName;
            }
            set {
                _customFormName = value;
            }
        }
        
        public PTNAVCustomFormColumnsDto Column {
            get {
                return _column;
            }
            set {
                _column = value;
            }
        }
    }
    
    /// <summary>
    /// To store user NAV Settings encoded in two dimensions
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNAVUserSettings {
        
        private int _count;
        
        private System.Collections.Generic.ICollection<string> _setting;
        
        private System.Collections.Generic.ICollection<string> _value;
        
        private System.Collections.Generic.ICollection<System.Collections.Generic.ICollection<string>> _values;
        
        [Newtonsoft.Json.JsonPropertyAttribute("count", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Count {
            get {
                return _count;
            }
            set {
                _count = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("setting", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Setting {
            get {
                return _setting;
            }
            set {
                _setting = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("values", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Collections.Generic.ICollection<string>> Values {
            get {
                return _values;
            }
            set {
                _values = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class GetRolesInput {
        
        private System.Collections.Generic.ICollection<string> _permissions;
        
        public System.Collections.Generic.ICollection<string> Permissions {
            get {
                return _permissions;
            }
            set {
                _permissions = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RoleListDto {
        
        private string _name;
        
        private string _displayName;
        
        private bool _isStatic;
        
        private bool _isDefault;
        
        private System.DateTimeOffset _creationTime;
        
        private int _id;
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName {
            get {
                return _displayName;
            }
            set {
                _displayName = value;
            }
        }
        
        public bool IsStatic {
            get {
                return _isStatic;
            }
            set {
                _isStatic = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDefault", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDefault {
            get {
                return _isDefault;
            }
            set {
                _isDefault = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime {
            get {
                return _creationTime;
            }
            set {
                _creationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ListResultDtoOfRoleListDto {
        
        private System.Collections.Generic.ICollection<RoleListDto> _items;
        
        [Newtonsoft.Json.JsonPropertyAttribute("items", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<RoleListDto> Items {
            get {
                return _items;
            }
            set {
                _items = value;
            }
        }
    }
}
