namespace DravoVia.Database
{
    #pragma warning disable 108 // Hides inherited member.
    #pragma warning disable 114 // Hides inherited member.

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadGantryCraneDisplayInfoDto 
    {
        private string _name;
        private System.DateTimeOffset _startLoadTime;
        private int _loadingCrew;
        private long _id;
        private string _displayName;
    
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("startLoadTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset StartLoadTime
        {
            get { return _startLoadTime; }
            set { _startLoadTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadingCrew", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LoadingCrew
        {
            get { return _loadingCrew; }
            set { _loadingCrew = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadColorDto 
    {
        private string _displayName;
        private string _name;
        private string _backColor;
        private string _textColor;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
    
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("backColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("textColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadingColorsDto 
    {
        private long _jobId;
        private string _singleEscortPieceColor;
        private string _singleEscortPieceTextColor;
        private string _doubleEscortPieceColor;
        private string _doubleEscortPieceTextColor;
        private string _multiPieceLoadColor;
        private string _multiPieceLoadTextColor;
        private string _overrideScheduledLoadTimeColor;
        private string _overrideScheduledLoadTimeTextColor;
        private string _loadLateColor;
        private string _loadLateTextColor;
        private string _loadCompletedColor;
        private string _loadCompletedTextColor;
    
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("singleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SingleEscortPieceColor
        {
            get { return _singleEscortPieceColor; }
            set { _singleEscortPieceColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("singleEscortPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SingleEscortPieceTextColor
        {
            get { return _singleEscortPieceTextColor; }
            set { _singleEscortPieceTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("doubleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DoubleEscortPieceColor
        {
            get { return _doubleEscortPieceColor; }
            set { _doubleEscortPieceColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("doubleEscortPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DoubleEscortPieceTextColor
        {
            get { return _doubleEscortPieceTextColor; }
            set { _doubleEscortPieceTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("multiPieceLoadColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MultiPieceLoadColor
        {
            get { return _multiPieceLoadColor; }
            set { _multiPieceLoadColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("multiPieceLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MultiPieceLoadTextColor
        {
            get { return _multiPieceLoadTextColor; }
            set { _multiPieceLoadTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("overrideScheduledLoadTimeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OverrideScheduledLoadTimeColor
        {
            get { return _overrideScheduledLoadTimeColor; }
            set { _overrideScheduledLoadTimeColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("overrideScheduledLoadTimeTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OverrideScheduledLoadTimeTextColor
        {
            get { return _overrideScheduledLoadTimeTextColor; }
            set { _overrideScheduledLoadTimeTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadLateColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadLateColor
        {
            get { return _loadLateColor; }
            set { _loadLateColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadLateTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadLateTextColor
        {
            get { return _loadLateTextColor; }
            set { _loadLateTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadCompletedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadCompletedColor
        {
            get { return _loadCompletedColor; }
            set { _loadCompletedColor = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadCompletedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadCompletedTextColor
        {
            get { return _loadCompletedTextColor; }
            set { _loadCompletedTextColor = value; }
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadUserFieldDisplayInfoDto 
    {
        private string _name;
        private long _id;
        private string _displayName;
    
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadAuditDto 
    {
        private long? _loadId;
        private long _loadOperationTypeId;
        private string _loadOperationTypeName;
        private string _loadOperationTypeDescription;
        private string _persistentName;
        private string _columnChanged;
        private System.DateTimeOffset _auditTime;
        private string _value;
        private System.DateTimeOffset? _valueDateTime;
        private string _updatedValue;
        private System.DateTimeOffset? _updatedValueDateTime;
        private string _updatedValue2;
        private System.DateTimeOffset? _updatedValue2DateTime;
        private string _updatedValue3;
        private System.DateTimeOffset? _updatedValue3DateTime;
        private string _comment;
        private string _userName;
        private string _programArea;
        private long? _lastChangedTimestamp;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LoadId
        {
            get { return _loadId; }
            set { _loadId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadOperationTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LoadOperationTypeId
        {
            get { return _loadOperationTypeId; }
            set { _loadOperationTypeId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadOperationTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadOperationTypeName
        {
            get { return _loadOperationTypeName; }
            set { _loadOperationTypeName = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("loadOperationTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadOperationTypeDescription
        {
            get { return _loadOperationTypeDescription; }
            set { _loadOperationTypeDescription = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("persistentName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersistentName
        {
            get { return _persistentName; }
            set { _persistentName = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("columnChanged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColumnChanged
        {
            get { return _columnChanged; }
            set { _columnChanged = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("auditTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime
        {
            get { return _auditTime; }
            set { _auditTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("valueDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ValueDateTime
        {
            get { return _valueDateTime; }
            set { _valueDateTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue
        {
            get { return _updatedValue; }
            set { _updatedValue = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValueDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValueDateTime
        {
            get { return _updatedValueDateTime; }
            set { _updatedValueDateTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue2
        {
            get { return _updatedValue2; }
            set { _updatedValue2 = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2DateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue2DateTime
        {
            get { return _updatedValue2DateTime; }
            set { _updatedValue2DateTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue3
        {
            get { return _updatedValue3; }
            set { _updatedValue3 = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3DateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue3DateTime
        {
            get { return _updatedValue3DateTime; }
            set { _updatedValue3DateTime = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastChangedTimestamp", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastChangedTimestamp
        {
            get { return _lastChangedTimestamp; }
            set { _lastChangedTimestamp = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }
    
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

    }
}
