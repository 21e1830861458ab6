namespace DravoVia.Database {
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTStaticDataValueForViewDto {
        private long _id;
        private System.DateTimeOffset _creationTime;
        private long? _creatorUserId;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _lastModifierUserId;
        private bool _isDeleted;
        private long? _deleterUserId;
        private System.DateTimeOffset? _deletionTime;
        private int _tenantId;
        private string _typeName;
        private string _typeDescription;
        private long _staticDataTypeID;
        private string _valueName;
        private string _valueDescription;
        private string _valueChar;
        private int? _valueInt;
        private double? _valueDecimal;
        private string _extraName;
        private string _extraDescription;
        private string _extraChar;
        private string _extraChar2;
        private int? _extraInt;
        private int? _extraInt2;
        private double? _extraDecimal;
        private double? _extraDecimal2;
        private bool _active;
        private string _userName;
        private string _workStationName;
        private long _lastChanged;
        private bool _hasAudits;
        private string _creatorUserIdName;
        private string _lastModifierUserIdName;
        private string _deleterUserIdName;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get { return _id; } set { _id = value; } }
        
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get { return _creationTime; } set { _creationTime = value; } }
        
        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId { get { return _creatorUserId; } set { _creatorUserId = value; } }
        
        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get { return _lastModificationTime; } set { _lastModificationTime = value; } }
        
        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId { get { return _lastModifierUserId; } set { _lastModifierUserId = value; } }
        
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        
        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId { get { return _deleterUserId; } set { _deleterUserId = value; } }
        
        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get { return _deletionTime; } set { _deletionTime = value; } }
        
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get { return _tenantId; } set { _tenantId = value; } }
        
        [Newtonsoft.Json.JsonProperty("typeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeName { get { return _typeName; } set { _typeName = value; } }
        
        [Newtonsoft.Json.JsonProperty("typeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeDescription { get { return _typeDescription; } set { _typeDescription = value; } }
        
        [Newtonsoft.Json.JsonProperty("staticDataTypeID", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long StaticDataTypeID { get { return _staticDataTypeID; } set { _staticDataTypeID = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValueName { get { return _valueName; } set { _valueName = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValueDescription { get { return _valueDescription; } set { _valueDescription = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueChar", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValueChar { get { return _valueChar; } set { _valueChar = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueInt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ValueInt { get { return _valueInt; } set { _valueInt = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueDecimal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ValueDecimal { get { return _valueDecimal; } set { _valueDecimal = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExtraName { get { return _extraName; } set { _extraName = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExtraDescription { get { return _extraDescription; } set { _extraDescription = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraChar", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExtraChar { get { return _extraChar; } set { _extraChar = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraChar2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExtraChar2 { get { return _extraChar2; } set { _extraChar2 = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraInt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ExtraInt { get { return _extraInt; } set { _extraInt = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraInt2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ExtraInt2 { get { return _extraInt2; } set { _extraInt2 = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraDecimal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ExtraDecimal { get { return _extraDecimal; } set { _extraDecimal = value; } }
        
        [Newtonsoft.Json.JsonProperty("extraDecimal2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ExtraDecimal2 { get { return _extraDecimal2; } set { _extraDecimal2 = value; } }
        
        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active { get { return _active; } set { _active = value; } }
        
        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName { get { return _userName; } set { _userName = value; } }
        
        [Newtonsoft.Json.JsonProperty("workStationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WorkStationName { get { return _workStationName; } set { _workStationName = value; } }
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get { return _lastChanged; } set { _lastChanged = value; } }
        
        [Newtonsoft.Json.JsonProperty("hasAudits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasAudits { get { return _hasAudits; } set { _hasAudits = value; } }
        
        [Newtonsoft.Json.JsonProperty("creatorUserIdName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserIdName { get { return _creatorUserIdName; } set { _creatorUserIdName = value; } }
        
        [Newtonsoft.Json.JsonProperty("lastModifierUserIdName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserIdName { get { return _lastModifierUserIdName; } set { _lastModifierUserIdName = value; } }
        
        [Newtonsoft.Json.JsonProperty("deleterUserIdName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeleterUserIdName { get { return _deleterUserIdName; } set { _deleterUserIdName = value; } }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTStaticDataDisplayInfoDto {
        private long _typeId;
        private string _valueName;
        private long _id;
        private string _displayName;

        [Newtonsoft.Json.JsonProperty("typeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TypeId { get { return _typeId; } set { _typeId = value; } }
        
        [Newtonsoft.Json.JsonProperty("valueName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValueName { get { return _valueName; } set { _valueName = value; } }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get { return _id; } set { _id = value; } }
        
        [Newtonsoft.Json.JsonProperty("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTStaticDataDisplayInfoTypeNameObjectId {
        private string _typeName;
        private long? _objectId;

        [Newtonsoft.Json.JsonProperty("typeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeName { get { return _typeName; } set { _typeName = value; } }
        
        [Newtonsoft.Json.JsonProperty("objectId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ObjectId { get { return _objectId; } set { _objectId = value; } }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTStaticDataDisplayInfoForTypeDto {
        private string _typeName;
        private System.Collections.Generic.ICollection<PTStaticDataDisplayInfoDto> _displayInfoValues;

        [Newtonsoft.Json.JsonProperty("typeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TypeName { get { return _typeName; } set { _typeName = value; } }
        
        [Newtonsoft.Json.JsonProperty("displayInfoValues", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTStaticDataDisplayInfoDto> DisplayInfoValues { get { return _displayInfoValues; } set { _displayInfoValues = value; } }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTStaticDataValueAuditForViewDto {
        private long _id;
        private string _resourceName;
        private string _resourceAlias;
        private string _oldValue;
        private string _newValue;
        private System.DateTimeOffset _creationTime;
        private string _userName;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get { return _id; } set { _id = value; } }
        
        [Newtonsoft.Json.JsonProperty("resourceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceName { get { return _resourceName; } set { _resourceName = value; } }
        
        [Newtonsoft.Json.JsonProperty("resourceAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceAlias { get { return _resourceAlias; } set { _resourceAlias = value; } }
        
        [Newtonsoft.Json.JsonProperty("oldValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OldValue { get { return _oldValue; } set { _oldValue = value; } }
        
        [Newtonsoft.Json.JsonProperty("newValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NewValue { get { return _newValue; } set { _newValue = value; } }
        
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get { return _creationTime; } set { _creationTime = value; } }
        
        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName { get { return _userName; } set { _userName = value; } }
    
    }

}
