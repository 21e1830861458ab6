namespace DravoVia.Database
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Contains the milestone sheet changes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTMilestoneSheetAuditDto 
    {
        private long? _milestoneSheetId;
        private long _milestoneSheetOperationTypeId;
        private string _milestoneSheetOperationTypeName;
        private string _milestoneSheetOperationTypeDescription;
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

        [Newtonsoft.Json.JsonProperty("milestoneSheetId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MilestoneSheetId
        {
            get { return _milestoneSheetId; }
            set { _milestoneSheetId = value; }
        }

        [Newtonsoft.Json.JsonProperty("milestoneSheetOperationTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MilestoneSheetOperationTypeId
        {
            get { return _milestoneSheetOperationTypeId; }
            set { _milestoneSheetOperationTypeId = value; }
        }

        [Newtonsoft.Json.JsonProperty("milestoneSheetOperationTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MilestoneSheetOperationTypeName
        {
            get { return _milestoneSheetOperationTypeName; }
            set { _milestoneSheetOperationTypeName = value; }
        }

        [Newtonsoft.Json.JsonProperty("milestoneSheetOperationTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MilestoneSheetOperationTypeDescription
        {
            get { return _milestoneSheetOperationTypeDescription; }
            set { _milestoneSheetOperationTypeDescription = value; }
        }

        [Newtonsoft.Json.JsonProperty("persistentName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersistentName
        {
            get { return _persistentName; }
            set { _persistentName = value; }
        }

        [Newtonsoft.Json.JsonProperty("columnChanged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColumnChanged
        {
            get { return _columnChanged; }
            set { _columnChanged = value; }
        }

        [Newtonsoft.Json.JsonProperty("auditTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime
        {
            get { return _auditTime; }
            set { _auditTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        [Newtonsoft.Json.JsonProperty("valueDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ValueDateTime
        {
            get { return _valueDateTime; }
            set { _valueDateTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue
        {
            get { return _updatedValue; }
            set { _updatedValue = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValueDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValueDateTime
        {
            get { return _updatedValueDateTime; }
            set { _updatedValueDateTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValue2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue2
        {
            get { return _updatedValue2; }
            set { _updatedValue2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValue2DateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue2DateTime
        {
            get { return _updatedValue2DateTime; }
            set { _updatedValue2DateTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValue3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UpdatedValue3
        {
            get { return _updatedValue3; }
            set { _updatedValue3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("updatedValue3DateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue3DateTime
        {
            get { return _updatedValue3DateTime; }
            set { _updatedValue3DateTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastChangedTimestamp", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastChangedTimestamp
        {
            get { return _lastChangedTimestamp; }
            set { _lastChangedTimestamp = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    #pragma warning restore // Enable all warnings
}
