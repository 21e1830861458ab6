
namespace DravoVia.Database {
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditDailyPourDto
    {
        private long? _pourId;
        private long? _manufacturingPieceId;
        private long? _dailyPourTypeId;
        private long? _refSplitId;
        private System.DateTimeOffset? _batchPlanDate;
        private System.DateTimeOffset? _batchPourPlanDate;
        private System.DateTimeOffset? _scheduledBatchPourPlanDate;
        private double? _batchPourNumber;
        private System.DateTimeOffset? _concreteDeliveryDate;
        private string _concreteDeliveryComment;
        private string _comment;
        private bool _freeze;
        private System.DateTimeOffset? _positionClosedDate;
        private long? _overridePlanDateTypeId;
        private System.DateTimeOffset? _readyForConcreteDate;
        private string _columnChanged;
        private string _userCField1;
        private string _userCField2;
        private string _userCField3;
        private string _userCField4;
        private string _userCField5;
        private string _userCField6;
        private int? _userIField1;
        private int? _userIField2;
        private int? _userIField3;
        private int? _userIField4;
        private int? _userIField5;
        private int? _userIField6;
        private double? _userDblField1;
        private double? _userDblField2;
        private double? _userDblField3;
        private double? _userDblField4;
        private double? _userDblField5;
        private double? _userDblField6;
        private bool? _userBitField1;
        private bool? _userBitField2;
        private bool? _userBitField3;
        private bool? _userBitField4;
        private bool? _userBitField5;
        private bool? _userBitField6;
        private long? _lastChangedPour;
        private EPTDailyPourCreateUpdateType _insertUpdateType;
        private string _programArea;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourId
        {
            get { return _pourId; }
            set { _pourId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("manufacturingPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingPieceId
        {
            get { return _manufacturingPieceId; }
            set { _manufacturingPieceId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("dailyPourTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DailyPourTypeId
        {
            get { return _dailyPourTypeId; }
            set { _dailyPourTypeId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("refSplitId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RefSplitId
        {
            get { return _refSplitId; }
            set { _refSplitId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("batchPlanDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? BatchPlanDate
        {
            get { return _batchPlanDate; }
            set { _batchPlanDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("batchPourPlanDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? BatchPourPlanDate
        {
            get { return _batchPourPlanDate; }
            set { _batchPourPlanDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("scheduledBatchPourPlanDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledBatchPourPlanDate
        {
            get { return _scheduledBatchPourPlanDate; }
            set { _scheduledBatchPourPlanDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("batchPourNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? BatchPourNumber
        {
            get { return _batchPourNumber; }
            set { _batchPourNumber = value;  }
        }

        [Newtonsoft.Json.JsonProperty("concreteDeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ConcreteDeliveryDate
        {
            get { return _concreteDeliveryDate; }
            set { _concreteDeliveryDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("concreteDeliveryComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ConcreteDeliveryComment
        {
            get { return _concreteDeliveryComment; }
            set { _concreteDeliveryComment = value;  }
        }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value;  }
        }

        [Newtonsoft.Json.JsonProperty("freeze", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Freeze
        {
            get { return _freeze; }
            set { _freeze = value;  }
        }

        [Newtonsoft.Json.JsonProperty("positionClosedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PositionClosedDate
        {
            get { return _positionClosedDate; }
            set { _positionClosedDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("overridePlanDateTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OverridePlanDateTypeId
        {
            get { return _overridePlanDateTypeId; }
            set { _overridePlanDateTypeId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("readyForConcreteDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReadyForConcreteDate
        {
            get { return _readyForConcreteDate; }
            set { _readyForConcreteDate = value;  }
        }

        [Newtonsoft.Json.JsonProperty("columnChanged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ColumnChanged
        {
            get { return _columnChanged; }
            set { _columnChanged = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1
        {
            get { return _userCField1; }
            set { _userCField1 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2
        {
            get { return _userCField2; }
            set { _userCField2 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3
        {
            get { return _userCField3; }
            set { _userCField3 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4
        {
            get { return _userCField4; }
            set { _userCField4 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5
        {
            get { return _userCField5; }
            set { _userCField5 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6
        {
            get { return _userCField6; }
            set { _userCField6 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1
        {
            get { return _userIField1; }
            set { _userIField1 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2
        {
            get { return _userIField2; }
            set { _userIField2 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3
        {
            get { return _userIField3; }
            set { _userIField3 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4
        {
            get { return _userIField4; }
            set { _userIField4 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5
        {
            get { return _userIField5; }
            set { _userIField5 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userIField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField6
        {
            get { return _userIField6; }
            set { _userIField6 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1
        {
            get { return _userDblField1; }
            set { _userDblField1 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2
        {
            get { return _userDblField2; }
            set { _userDblField2 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3
        {
            get { return _userDblField3; }
            set { _userDblField3 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4
        {
            get { return _userDblField4; }
            set { _userDblField4 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5
        {
            get { return _userDblField5; }
            set { _userDblField5 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField6
        {
            get { return _userDblField6; }
            set { _userDblField6 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1
        {
            get { return _userBitField1; }
            set { _userBitField1 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2
        {
            get { return _userBitField2; }
            set { _userBitField2 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3
        {
            get { return _userBitField3; }
            set { _userBitField3 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField4
        {
            get { return _userBitField4; }
            set { _userBitField4 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField5
        {
            get { return _userBitField5; }
            set { _userBitField5 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userBitField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField6
        {
            get { return _userBitField6; }
            set { _userBitField6 = value;  }
        }

        [Newtonsoft.Json.JsonProperty("lastChangedPour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastChangedPour
        {
            get { return _lastChangedPour; }
            set { _lastChangedPour = value;  }
        }

        [Newtonsoft.Json.JsonProperty("insertUpdateType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EPTDailyPourCreateUpdateType InsertUpdateType
        {
            get { return _insertUpdateType; }
            set { _insertUpdateType = value;  }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value;  }
        }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value;  }
        }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value;  }
        }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value;  }
        }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value;  }
        }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value;  }
        }
        

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value;  }
        }



    }
}
