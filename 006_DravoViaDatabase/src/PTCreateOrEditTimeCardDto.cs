namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditTimeCardDto
    {
        private System.DateTimeOffset _workDate;
        [Newtonsoft.Json.JsonProperty("workDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset WorkDate
        {
            get
            {
                return _workDate;
            }

            set
            {
                _workDate = value;
            }
        }

        private double _hour;
        [Newtonsoft.Json.JsonProperty("hour", Required = Newtonsoft.Json.Required.Always)]
        public double Hour
        {
            get
            {
                return _hour;
            }

            set
            {
                _hour = value;
            }
        }

        private long _employeeId;
        [Newtonsoft.Json.JsonProperty("employeeId", Required = Newtonsoft.Json.Required.Always)]
        public long EmployeeId
        {
            get
            {
                return _employeeId;
            }

            set
            {
                _employeeId = value;
            }
        }

        private System.Nullable<long> _supervisorId;
        [Newtonsoft.Json.JsonProperty("supervisorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> SupervisorId
        {
            get
            {
                return _supervisorId;
            }

            set
            {
                _supervisorId = value;
            }
        }

        private string _payType;
        [Newtonsoft.Json.JsonProperty("payType", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string PayType
        {
            get
            {
                return _payType;
            }

            set
            {
                _payType = value;
            }
        }

        private string _department;
        [Newtonsoft.Json.JsonProperty("department", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Department
        {
            get
            {
                return _department;
            }

            set
            {
                _department = value;
            }
        }

        private string _job;
        [Newtonsoft.Json.JsonProperty("job", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Job
        {
            get
            {
                return _job;
            }

            set
            {
                _job = value;
            }
        }

        private string _product;
        [Newtonsoft.Json.JsonProperty("product", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Product
        {
            get
            {
                return _product;
            }

            set
            {
                _product = value;
            }
        }

        private long _activityValueId;
        [Newtonsoft.Json.JsonProperty("activityValueId", Required = Newtonsoft.Json.Required.Always)]
        public long ActivityValueId
        {
            get
            {
                return _activityValueId;
            }

            set
            {
                _activityValueId = value;
            }
        }

        private string _comment;
        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Comment
        {
            get
            {
                return _comment;
            }

            set
            {
                _comment = value;
            }
        }

        private string _exportComment;
        [Newtonsoft.Json.JsonProperty("exportComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string ExportComment
        {
            get
            {
                return _exportComment;
            }

            set
            {
                _exportComment = value;
            }
        }

        private string _rejectionComment;
        [Newtonsoft.Json.JsonProperty("rejectionComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string RejectionComment
        {
            get
            {
                return _rejectionComment;
            }

            set
            {
                _rejectionComment = value;
            }
        }

        private bool _submitted;
        [Newtonsoft.Json.JsonProperty("submitted", Required = Newtonsoft.Json.Required.Always)]
        public bool Submitted
        {
            get
            {
                return _submitted;
            }

            set
            {
                _submitted = value;
            }
        }

        private bool _approved;
        [Newtonsoft.Json.JsonProperty("approved", Required = Newtonsoft.Json.Required.Always)]
        public bool Approved
        {
            get
            {
                return _approved;
            }

            set
            {
                _approved = value;
            }
        }

        private System.Nullable<long> _productCodeId;
        [Newtonsoft.Json.JsonProperty("productCodeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> ProductCodeId
        {
            get
            {
                return _productCodeId;
            }

            set
            {
                _productCodeId = value;
            }
        }

        private System.Nullable<long> _markId;
        [Newtonsoft.Json.JsonProperty("markId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> MarkId
        {
            get
            {
                return _markId;
            }

            set
            {
                _markId = value;
            }
        }

        private EPTTimeCardUpdateType _updateType;
        [Newtonsoft.Json.JsonProperty("updateType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EPTTimeCardUpdateType UpdateType
        {
            get
            {
                return _updateType;
            }

            set
            {
                _updateType = value;
            }
        }

        private string _userCField1;
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1
        {
            get
            {
                return _userCField1;
            }

            set
            {
                _userCField1 = value;
            }
        }

        private string _userCField2;
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2
        {
            get
            {
                return _userCField2;
            }

            set
            {
                _userCField2 = value;
            }
        }

        private string _userCField3;
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3
        {
            get
            {
                return _userCField3;
            }

            set
            {
                _userCField3 = value;
            }
        }

        private string _userCField4;
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField4
        {
            get
            {
                return _userCField4;
            }

            set
            {
                _userCField4 = value;
            }
        }

        private string _userCField5;
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField5
        {
            get
            {
                return _userCField5;
            }

            set
            {
                _userCField5 = value;
            }
        }

        private string _userCField6;
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField6
        {
            get
            {
                return _userCField6;
            }

            set
            {
                _userCField6 = value;
            }
        }

        private string _userCField7;
        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField7
        {
            get
            {
                return _userCField7;
            }

            set
            {
                _userCField7 = value;
            }
        }

        private string _userCField8;
        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField8
        {
            get
            {
                return _userCField8;
            }

            set
            {
                _userCField8 = value;
            }
        }

        private string _userCField9;
        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField9
        {
            get
            {
                return _userCField9;
            }

            set
            {
                _userCField9 = value;
            }
        }

        private string _userCField10;
        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField10
        {
            get
            {
                return _userCField10;
            }

            set
            {
                _userCField10 = value;
            }
        }

        private System.Nullable<int> _userIField1;
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField1
        {
            get
            {
                return _userIField1;
            }

            set
            {
                _userIField1 = value;
            }
        }

        private System.Nullable<int> _userIField2;
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField2
        {
            get
            {
                return _userIField2;
            }

            set
            {
                _userIField2 = value;
            }
        }

        private System.Nullable<int> _userIField3;
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField3
        {
            get
            {
                return _userIField3;
            }

            set
            {
                _userIField3 = value;
            }
        }

        private System.Nullable<int> _userIField4;
        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField4
        {
            get
            {
                return _userIField4;
            }

            set
            {
                _userIField4 = value;
            }
        }

        private System.Nullable<int> _userIField5;
        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField5
        {
            get
            {
                return _userIField5;
            }

            set
            {
                _userIField5 = value;
            }
        }

        private System.Nullable<double> _userDblField1;
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField1
        {
            get
            {
                return _userDblField1;
            }

            set
            {
                _userDblField1 = value;
            }
        }

        private System.Nullable<double> _userDblField2;
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField2
        {
            get
            {
                return _userDblField2;
            }

            set
            {
                _userDblField2 = value;
            }
        }

        private System.Nullable<double> _userDblField3;
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField3
        {
            get
            {
                return _userDblField3;
            }

            set
            {
                _userDblField3 = value;
            }
        }

        private System.Nullable<double> _userDblField4;
        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField4
        {
            get
            {
                return _userDblField4;
            }

            set
            {
                _userDblField4 = value;
            }
        }

        private System.Nullable<double> _userDblField5;
        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField5
        {
            get
            {
                return _userDblField5;
            }

            set
            {
                _userDblField5 = value;
            }
        }

        private bool _exported;
        [Newtonsoft.Json.JsonProperty("exported", Required = Newtonsoft.Json.Required.Always)]
        public bool Exported
        {
            get
            {
                return _exported;
            }

            set
            {
                _exported = value;
            }
        }

        private string _userName;
        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserName
        {
            get
            {
                return _userName;
            }

            set
            {
                _userName = value;
            }
        }

        private System.Nullable<System.DateTimeOffset> _programDate;
        [Newtonsoft.Json.JsonProperty("programDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ProgramDate
        {
            get
            {
                return _programDate;
            }

            set
            {
                _programDate = value;
            }
        }

        private System.Nullable<long> _creatorUserId;
        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId
        {
            get
            {
                return _creatorUserId;
            }

            set
            {
                _creatorUserId = value;
            }
        }

        private System.Nullable<long> _lastModifierUserId;
        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId
        {
            get
            {
                return _lastModifierUserId;
            }

            set
            {
                _lastModifierUserId = value;
            }
        }

        private long _userTimeCardSubmitNotify;
        [Newtonsoft.Json.JsonProperty("userTimeCardSubmitNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserTimeCardSubmitNotify
        {
            get
            {
                return _userTimeCardSubmitNotify;
            }

            set
            {
                _userTimeCardSubmitNotify = value;
            }
        }

        private long _supervisorTimeCardApproveNotify;
        [Newtonsoft.Json.JsonProperty("supervisorTimeCardApproveNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long SupervisorTimeCardApproveNotify
        {
            get
            {
                return _supervisorTimeCardApproveNotify;
            }

            set
            {
                _supervisorTimeCardApproveNotify = value;
            }
        }

        private long _userTimeCardRejectNotify;
        [Newtonsoft.Json.JsonProperty("userTimeCardRejectNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserTimeCardRejectNotify
        {
            get
            {
                return _userTimeCardRejectNotify;
            }

            set
            {
                _userTimeCardRejectNotify = value;
            }
        }

        private string _programArea;
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get
            {
                return _programArea;
            }

            set
            {
                _programArea = value;
            }
        }

        private System.Collections.Generic.ICollection<string> _errors;
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get
            {
                return _errors;
            }

            set
            {
                _errors = value;
            }
        }

        private bool _isPTSqlError;
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get
            {
                return _isPTSqlError;
            }

            set
            {
                _isPTSqlError = value;
            }
        }

        private int _tenantId;
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                return _tenantId;
            }

            set
            {
                _tenantId = value;
            }
        }

        private bool _isDeleted;
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }

            set
            {
                _isDeleted = value;
            }
        }

        private long _userId;
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get
            {
                return _userId;
            }

            set
            {
                _userId = value;
            }
        }

        private long _lastChanged;
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get
            {
                return _lastChanged;
            }

            set
            {
                _lastChanged = value;
            }
        }

        private long _id;
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
    }
}
