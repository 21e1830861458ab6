namespace DravoVia.Database {
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetLoadPaymentTrailerByJobFilterDto  {
        private string _number;
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Number {
            get {
                return _number;
            }
            
            set {
                _number = value;
            }
        }
        
        private System.DateTimeOffset _creationTime;
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime {
            get {
                return _creationTime;
            }
            
            set {
                _creationTime = value;
            }
        }
        
        private System.Nullable<long> _creatorUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId {
            get {
                return _creatorUserId;
            }
            
            set {
                _creatorUserId = value;
            }
        }
        
        private string _creatorUserName;
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName {
            get {
                return _creatorUserName;
            }
            
            set {
                _creatorUserName = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime {
            get {
                return _lastModificationTime;
            }
            
            set {
                _lastModificationTime = value;
            }
        }
        
        private System.Nullable<long> _lastModifierUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId {
            get {
                return _lastModifierUserId;
            }
            
            set {
                _lastModifierUserId = value;
            }
        }
        
        private string _lastModifierUserName;
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName {
            get {
                return _lastModifierUserName;
            }
            
            set {
                _lastModifierUserName = value;
            }
        }
        
        private System.Nullable<long> _deleterUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId {
            get {
                return _deleterUserId;
            }
            
            set {
                _deleterUserId = value;
            }
        }
        
        private string _deleterUserName;
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeleterUserName {
            get {
                return _deleterUserName;
            }
            
            set {
                _deleterUserName = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _deletionTime;
        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DeletionTime {
            get {
                return _deletionTime;
            }
            
            set {
                _deletionTime = value;
            }
        }
        
        private long _createEditUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreateEditUserId {
            get {
                return _createEditUserId;
            }
            
            set {
                _createEditUserId = value;
            }
        }
        
        private string _programArea;
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return _programArea;
            }
            
            set {
                _programArea = value;
            }
        }
        
        private System.Collections.Generic.ICollection<string> _errors;
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors {
            get {
                return _errors;
            }
            
            set {
                _errors = value;
            }
        }
        
        private bool _isPTSqlError;
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return _isPTSqlError;
            }
            
            set {
                _isPTSqlError = value;
            }
        }
        
        private int _tenantId;
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return _tenantId;
            }
            
            set {
                _tenantId = value;
            }
        }
        
        private bool _isDeleted;
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return _isDeleted;
            }
            
            set {
                _isDeleted = value;
            }
        }
        
        private long _userId;
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return _userId;
            }
            
            set {
                _userId = value;
            }
        }
        
        private long _lastChanged;
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return _lastChanged;
            }
            
            set {
                _lastChanged = value;
            }
        }
        
        private long _id;
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
    public class PTGetLoadPaymentAuditDto  {
        private System.Nullable<long> _loadPaymentAuditId;
        [Newtonsoft.Json.JsonPropertyAttribute("loadPaymentAuditId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LoadPaymentAuditId {
            get {
                return _loadPaymentAuditId;
            }
            
            set {
                _loadPaymentAuditId = value;
            }
        }
        
        private System.DateTimeOffset _auditTime;
        [Newtonsoft.Json.JsonPropertyAttribute("auditTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime {
            get {
                return _auditTime;
            }
            
            set {
                _auditTime = value;
            }
        }
        
        private string _auditType;
        [Newtonsoft.Json.JsonPropertyAttribute("auditType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AuditType {
            get {
                return _auditType;
            }
            
            set {
                _auditType = value;
            }
        }
        
        private string _columnChanged;
        [Newtonsoft.Json.JsonPropertyAttribute("columnChanged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColumnChanged {
            get {
                return _columnChanged;
            }
            
            set {
                _columnChanged = value;
            }
        }
        
        private string _value;
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value {
            get {
                return _value;
            }
            
            set {
                _value = value;
            }
        }
        
        private string _updatedValue;
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue {
            get {
                return _updatedValue;
            }
            
            set {
                _updatedValue = value;
            }
        }
        
        private string _userName;
        [Newtonsoft.Json.JsonPropertyAttribute("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName {
            get {
                return _userName;
            }
            
            set {
                _userName = value;
            }
        }
        
    }
    
}
