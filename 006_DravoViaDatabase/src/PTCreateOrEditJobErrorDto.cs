namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditJobErrorDto
    {
        private long _errorTypeId;

        private System.Nullable<long> _fixedTypeId;

        private long _jobId;

        private string _controlNumber;

        private System.Nullable<long> _reportedById;

        private System.Nullable<long> _empId1;

        private System.Nullable<long> _empId2;

        private System.Nullable<long> _empId3;

        private System.Nullable<long> _empId4;

        private System.Nullable<long> _empId5;

        private System.Nullable<long> _empId6;

        private System.DateTimeOffset _errorDate;

        private double _estimatedCost;

        private double _realizedDollars;

        private string _description;

        private string _repairDescription;

        private string _actionToPrevent;

        private bool _active;

        private System.DateTimeOffset _createDate;

        private string _userCField1;

        private string _userCField2;

        private string _userCField3;

        private System.Nullable<int> _userIField1;

        private System.Nullable<int> _userIField2;

        private System.Nullable<int> _userIField3;

        private System.Nullable<double> _userDblField1;

        private System.Nullable<double> _userDblField2;

        private System.Nullable<double> _userDblField3;

        private System.Nullable<bool> _userBitField1;

        private System.Nullable<bool> _userBitField2;

        private System.Nullable<bool> _userBitField3;

        private string _userName;

        private string _workstationName;

        private string _programArea;

        private System.Collections.Generic.ICollection<string> _errors;

        private bool _isPTSqlError;

        private int _tenantId;

        private bool _isDeleted;

        private long _userId;

        private long _lastChanged;

        private long _id;


        [Newtonsoft.Json.JsonProperty("errorTypeId", Required = Newtonsoft.Json.Required.Always)]
        public long ErrorTypeId
        {
            get { return _errorTypeId; }
            set { _errorTypeId = value; }
        }

        [Newtonsoft.Json.JsonProperty("fixedTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> FixedTypeId
        {
            get { return _fixedTypeId; }
            set { _fixedTypeId = value; }
        }

        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.Always)]
        public long JobId
        {
            get { return _jobId; }
            set { _jobId = value; }
        }

        [Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNumber
        {
            get { return _controlNumber; }
            set { _controlNumber = value; }
        }

        [Newtonsoft.Json.JsonProperty("reportedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> ReportedById
        {
            get { return _reportedById; }
            set { _reportedById = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId1
        {
            get { return _empId1; }
            set { _empId1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId2
        {
            get { return _empId2; }
            set { _empId2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId3
        {
            get { return _empId3; }
            set { _empId3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId4
        {
            get { return _empId4; }
            set { _empId4 = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId5
        {
            get { return _empId5; }
            set { _empId5 = value; }
        }

        [Newtonsoft.Json.JsonProperty("empId6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> EmpId6
        {
            get { return _empId6; }
            set { _empId6 = value; }
        }

        [Newtonsoft.Json.JsonProperty("errorDate", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset ErrorDate
        {
            get { return _errorDate; }
            set { _errorDate = value; }
        }

        [Newtonsoft.Json.JsonProperty("estimatedCost", Required = Newtonsoft.Json.Required.Always)]
        public double EstimatedCost
        {
            get { return _estimatedCost; }
            set { _estimatedCost = value; }
        }

        [Newtonsoft.Json.JsonProperty("realizedDollars", Required = Newtonsoft.Json.Required.Always)]
        public double RealizedDollars
        {
            get { return _realizedDollars; }
            set { _realizedDollars = value; }
        }

        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [Newtonsoft.Json.JsonProperty("repairDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string RepairDescription
        {
            get { return _repairDescription; }
            set { _repairDescription = value; }
        }

        [Newtonsoft.Json.JsonProperty("actionToPrevent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string ActionToPrevent
        {
            get { return _actionToPrevent; }
            set { _actionToPrevent = value; }
        }

        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        [Newtonsoft.Json.JsonProperty("createDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1
        {
            get { return _userCField1; }
            set { _userCField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2
        {
            get { return _userCField2; }
            set { _userCField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3
        {
            get { return _userCField3; }
            set { _userCField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField1
        {
            get { return _userIField1; }
            set { _userIField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField2
        {
            get { return _userIField2; }
            set { _userIField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField3
        {
            get { return _userIField3; }
            set { _userIField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField1
        {
            get { return _userDblField1; }
            set { _userDblField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField2
        {
            get { return _userDblField2; }
            set { _userDblField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField3
        {
            get { return _userDblField3; }
            set { _userDblField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1
        {
            get { return _userBitField1; }
            set { _userBitField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField2
        {
            get { return _userBitField2; }
            set { _userBitField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField3
        {
            get { return _userBitField3; }
            set { _userBitField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [Newtonsoft.Json.JsonProperty("workstationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WorkstationName
        {
            get { return _workstationName; }
            set { _workstationName = value; }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value; }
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
}
