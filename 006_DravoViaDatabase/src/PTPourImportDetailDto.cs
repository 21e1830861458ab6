namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTPourImportDetailDto
    {
        private long _id;

        private string _tenantName;

        private int _tenantId;

        private string _recType;

        private string _importMsg;

        private long? _pourImportHeaderId;

        private string _markNumber;

        private string _strConcreteLength;

        private string _strConcreteWidth;

        private double? _concreteLength;

        private double? _concreteWidth;

        private string _product;

        private long? _markId;

        private int _bedPosition;

        private string _bedNo;

        private System.DateTimeOffset _planDate;

        private int? _pourNo;

        private string _controlNo;

        private string _designControlNumber;

        private string _spreadSheetName;

        private string _spreadSheetSheetName;

        private int _spreadSheetRow;

        private bool _isValid;

        private System.DateTimeOffset _creationTime;

        private string _creationTimeStr;

        private long? _creatorUserId;

        private string _creatorUserName;

        private System.DateTimeOffset? _lastModificationTime;

        private string _lastModificationTimeStr;

        private long? _lastModifierUserId;

        private string _lastModifierUserName;

        private bool _isDeleted;

        private long? _deleterUserId;

        private System.DateTimeOffset? _deletionTime;

        private long _lastChanged;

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

        [Newtonsoft.Json.JsonProperty("tenantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TenantName
        {
            get
            {
                return _tenantName;
            }

            set
            {
                _tenantName = value;
            }
        }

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

        [Newtonsoft.Json.JsonProperty("recType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RecType
        {
            get
            {
                return _recType;
            }

            set
            {
                _recType = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("importMsg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportMsg
        {
            get
            {
                return _importMsg;
            }

            set
            {
                _importMsg = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourImportHeaderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourImportHeaderId
        {
            get
            {
                return _pourImportHeaderId;
            }

            set
            {
                _pourImportHeaderId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber
        {
            get
            {
                return _markNumber;
            }

            set
            {
                _markNumber = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("strConcreteLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StrConcreteLength
        {
            get
            {
                return _strConcreteLength;
            }

            set
            {
                _strConcreteLength = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("strConcreteWidth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StrConcreteWidth
        {
            get
            {
                return _strConcreteWidth;
            }

            set
            {
                _strConcreteWidth = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("concreteLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ConcreteLength
        {
            get
            {
                return _concreteLength;
            }

            set
            {
                _concreteLength = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("concreteWidth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ConcreteWidth
        {
            get
            {
                return _concreteWidth;
            }

            set
            {
                _concreteWidth = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("product", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        [Newtonsoft.Json.JsonProperty("markId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MarkId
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

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int BedPosition
        {
            get
            {
                return _bedPosition;
            }

            set
            {
                _bedPosition = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo
        {
            get
            {
                return _bedNo;
            }

            set
            {
                _bedNo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset PlanDate
        {
            get
            {
                return _planDate;
            }

            set
            {
                _planDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PourNo
        {
            get
            {
                return _pourNo;
            }

            set
            {
                _pourNo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNo
        {
            get
            {
                return _controlNo;
            }

            set
            {
                _controlNo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("designControlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DesignControlNumber
        {
            get
            {
                return _designControlNumber;
            }

            set
            {
                _designControlNumber = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("spreadSheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpreadSheetName
        {
            get
            {
                return _spreadSheetName;
            }

            set
            {
                _spreadSheetName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("spreadSheetSheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpreadSheetSheetName
        {
            get
            {
                return _spreadSheetSheetName;
            }

            set
            {
                _spreadSheetSheetName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("spreadSheetRow", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SpreadSheetRow
        {
            get
            {
                return _spreadSheetRow;
            }

            set
            {
                _spreadSheetRow = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("isValid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsValid
        {
            get
            {
                return _isValid;
            }

            set
            {
                _isValid = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime
        {
            get
            {
                return _creationTime;
            }

            set
            {
                _creationTime = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("creationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreationTimeStr
        {
            get
            {
                return _creationTimeStr;
            }

            set
            {
                _creationTimeStr = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId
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

        [Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName
        {
            get
            {
                return _creatorUserName;
            }

            set
            {
                _creatorUserName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime
        {
            get
            {
                return _lastModificationTime;
            }

            set
            {
                _lastModificationTime = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("lastModificationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModificationTimeStr
        {
            get
            {
                return _lastModificationTimeStr;
            }

            set
            {
                _lastModificationTimeStr = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId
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

        [Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName
        {
            get
            {
                return _lastModifierUserName;
            }

            set
            {
                _lastModifierUserName = value;
            }
        }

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

        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId
        {
            get
            {
                return _deleterUserId;
            }

            set
            {
                _deleterUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime
        {
            get
            {
                return _deletionTime;
            }

            set
            {
                _deletionTime = value;
            }
        }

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
    }
}
