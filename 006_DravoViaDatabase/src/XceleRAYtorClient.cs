namespace DravoVia.Database
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTEngineeringConfirmationIssueDto
    {
        private long _id;
    
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    
        private long _issueTypeId;
    
        [Newtonsoft.Json.JsonProperty("issueTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IssueTypeId
        {
            get { return _issueTypeId; }
            set { _issueTypeId = value; }
        }
    
        private string? _issueType;
    
        [Newtonsoft.Json.JsonProperty("issueType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? IssueType
        {
            get { return _issueType; }
            set { _issueType = value; }
        }
    
        private string? _name;
    
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        private string? _description;
    
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Description
        {
            get { return _description; }
            set { _description = value; }
        }
    
        private long _engineeringConfirmationId;
    
        [Newtonsoft.Json.JsonProperty("engineeringConfirmationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EngineeringConfirmationId
        {
            get { return _engineeringConfirmationId; }
            set { _engineeringConfirmationId = value; }
        }
    
        private string? _ecName;
    
        [Newtonsoft.Json.JsonProperty("ecName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EcName
        {
            get { return _ecName; }
            set { _ecName = value; }
        }
    
        private long _jobId;
    
        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }
    
        private string? _jobNo;
    
        [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNo
        {
            get { return _jobNo; }
            set { _jobNo = value; }
        }
    
        private System.Nullable<System.DateTimeOffset> _reportedDate;
    
        [Newtonsoft.Json.JsonProperty("reportedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ReportedDate
        {
            get { return _reportedDate; }
            set { _reportedDate = value; }
        }
    
        private string? _comment;
    
        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    
        private string? _userCField1;
    
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField1
        {
            get { return _userCField1; }
            set { _userCField1 = value; }
        }
    
        private string? _userCField2;
    
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField2
        {
            get { return _userCField2; }
            set { _userCField2 = value; }
        }
    
        private string? _userCField3;
    
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField3
        {
            get { return _userCField3; }
            set { _userCField3 = value; }
        }
    
        private System.Nullable<double> _userDblField1;
    
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField1
        {
            get { return _userDblField1; }
            set { _userDblField1 = value; }
        }
    
        private System.Nullable<bool> _userBitField1;
    
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1
        {
            get { return _userBitField1; }
            set { _userBitField1 = value; }
        }
    
        private long _lastChanged;
    
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }
    
        private System.DateTimeOffset _creationTime;
    
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime
        {
            get { return _creationTime; }
            set { _creationTime = value; }
        }
    
        private System.Nullable<long> _creatorUserId;
    
        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId
        {
            get { return _creatorUserId; }
            set { _creatorUserId = value; }
        }
    
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
    
        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime
        {
            get { return _lastModificationTime; }
            set { _lastModificationTime = value; }
        }
    
        private System.Nullable<long> _lastModifierUserId;
    
        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId
        {
            get { return _lastModifierUserId; }
            set { _lastModifierUserId = value; }
        }
    
        private bool _isDeleted;
    
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
    
        private System.Nullable<long> _deleterUserId;
    
        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId
        {
            get { return _deleterUserId; }
            set { _deleterUserId = value; }
        }
    
        private System.Nullable<System.DateTimeOffset> _deletionTime;
    
        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DeletionTime
        {
            get { return _deletionTime; }
            set { _deletionTime = value; }
        }
    
        private int _tenantId;
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNextEngineeringConfirmationIssueInput
    {
        private int _tenantId;
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        private long _issueTypeId;
    
        [Newtonsoft.Json.JsonProperty("issueTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IssueTypeId
        {
            get { return _issueTypeId; }
            set { _issueTypeId = value; }
        }
    
        private long _engineeringConfirmationId;
    
        [Newtonsoft.Json.JsonProperty("engineeringConfirmationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EngineeringConfirmationId
        {
            get { return _engineeringConfirmationId; }
            set { _engineeringConfirmationId = value; }
        }
    
        private string? _name;
    
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        private string? _issueTypeName;
    
        [Newtonsoft.Json.JsonProperty("issueTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? IssueTypeName
        {
            get { return _issueTypeName; }
            set { _issueTypeName = value; }
        }
    
        private string? _issueTypeDescription;
    
        [Newtonsoft.Json.JsonProperty("issueTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? IssueTypeDescription
        {
            get { return _issueTypeDescription; }
            set { _issueTypeDescription = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNextEngineeringRepairInput
    {
        private int _tenantId;
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        private System.Nullable<long> _manufacturingPieceId;
    
        [Newtonsoft.Json.JsonProperty("manufacturingPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> ManufacturingPieceId
        {
            get { return _manufacturingPieceId; }
            set { _manufacturingPieceId = value; }
        }
    
        private long _jobId;
    
        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }
    
        private string? _ecName;
    
        [Newtonsoft.Json.JsonProperty("ecName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EcName
        {
            get { return _ecName; }
            set { _ecName = value; }
        }
    
        private string? _repairNumber;
    
        [Newtonsoft.Json.JsonProperty("repairNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairNumber
        {
            get { return _repairNumber; }
            set { _repairNumber = value; }
        }
    
        private long _repairedById;
    
        [Newtonsoft.Json.JsonProperty("repairedById", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairedById
        {
            get { return _repairedById; }
            set { _repairedById = value; }
        }
    
        private long _repairStatusId;
    
        [Newtonsoft.Json.JsonProperty("repairStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairStatusId
        {
            get { return _repairStatusId; }
            set { _repairStatusId = value; }
        }
    
        private long _repairTypeId;
    
        [Newtonsoft.Json.JsonProperty("repairTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairTypeId
        {
            get { return _repairTypeId; }
            set { _repairTypeId = value; }
        }
    
        private System.Nullable<System.DateTimeOffset> _shipByDate;
    
        [Newtonsoft.Json.JsonProperty("shipByDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ShipByDate
        {
            get { return _shipByDate; }
            set { _shipByDate = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTNextEngineeringRepairIssueInput
    {
        private int _tenantId;
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        private long _issueTypeId;
    
        [Newtonsoft.Json.JsonProperty("issueTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IssueTypeId
        {
            get { return _issueTypeId; }
            set { _issueTypeId = value; }
        }
    
        private long _engineeringRepairId;
    
        [Newtonsoft.Json.JsonProperty("engineeringRepairId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EngineeringRepairId
        {
            get { return _engineeringRepairId; }
            set { _engineeringRepairId = value; }
        }
    
        private string? _name;
    
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Name
        {
            get { return _name; }
            set { _name = value; }
        }
    
        private string? _issueTypeName;
    
        [Newtonsoft.Json.JsonProperty("issueTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? IssueTypeName
        {
            get { return _issueTypeName; }
            set { _issueTypeName = value; }
        }
    
        private string? _issueTypeDescription;
    
        [Newtonsoft.Json.JsonProperty("issueTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? IssueTypeDescription
        {
            get { return _issueTypeDescription; }
            set { _issueTypeDescription = value; }
        }
    }
}
