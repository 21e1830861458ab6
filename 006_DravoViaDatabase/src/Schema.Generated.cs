namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetProductionDailyDetailQCDto
    {
        private long _bedIdOrZero;
        private string _bedNo;
        private long? _supervisorId;
        private long? _foremanId;
        private long? _bottomCheckInspectorId;
        private long? _tensionInspectorId;
        private long? _prePourInspectorId;
        private long? _postPourInspectorId;
        private string _supervisorName;
        private string _foremanName;
        private string _bottomCheckInspectorName;
        private string _tensionInspectorName;
        private string _prePourInspectorName;
        private string _postPourInspectorName;
        private int _pourCount;
        private int _pieceCount;
        private double _hourCount;
        private double _volume;
        private bool _concreteDeliveryArrivedChecked;
        private int _concreteDeliveryArrivedStatus;
        private long? _concreteDeliveryArrivedReasonId;
        private string _concreteDeliveryArrivedReasonComment;
        private bool _flagAsMissedChecked;
        private int _flagAsMissedStatus;
        private long? _flagAsMissedReasonId;
        private string _flagAsMissedReasonComment;
        private bool _pourCompletedChecked;
        private int _pourCompletedStatus;
        private long? _pourCompletedReasonId;
        private string _pourCompletedReasonComment;
        private bool _qcBottomCheckReadyChecked;
        private int _qcBottomCheckReadyStatus;
        private long? _qcBottomCheckReadyReasonId;
        private string _qcBottomCheckReadyReasonComment;
        private bool _qcTensionReadyChecked;
        private int _qcTensionReadyStatus;
        private long? _qcTensionReadyReasonId;
        private string _qcTensionReadyReasonComment;
        private bool _qcPrePourReadyChecked;
        private int _qcPrePourReadyStatus;
        private long? _qcPrePourReadyReasonId;
        private string _qcPrePourReadyReasonComment;
        private bool _firstPassYieldICChecked;
        private int _firstPassYieldICStatus;
        private long? _firstPassYieldICReasonId;
        private string _firstPassYieldICReasonComment;
        private bool _firstPassYieldMoldChecked;
        private int _firstPassYieldMoldStatus;
        private long? _firstPassYieldMoldReasonId;
        private string _firstPassYieldMoldReasonComment;
        private bool _firstPassYieldDesignChecked;
        private int _firstPassYieldDesignStatus;
        private long? _firstPassYieldDesignReasonId;
        private string _firstPassYieldDesignReasonComment;
        private bool _firstPassYieldProdnHChecked;
        private int _firstPassYieldProdnHStatus;
        private long? _firstPassYieldProdnHReasonId;
        private string _firstPassYieldProdnHReasonComment;
        private bool _firstPassYieldPHChecked;
        private int _firstPassYieldPHStatus;
        private long? _firstPassYieldPHReasonId;
        private string _firstPassYieldPHReasonComment;
        private bool _firstPassYieldQCChecked;
        private int _firstPassYieldQCStatus;
        private long? _firstPassYieldQCReasonId;
        private string _firstPassYieldQCReasonComment;
        private bool _firstPassYieldBPChecked;
        private int _firstPassYieldBPStatus;
        private long? _firstPassYieldBPReasonId;
        private string _firstPassYieldBPReasonComment;
        private System.DateTimeOffset? _setupForPlanDate;
        private System.Collections.Generic.ICollection<PTGetProductionDailyDetailQCBudgetDto> _budgets;
        private PTRowMetadata _rowMetadata;
        private System.Collections.Generic.ICollection<PTGetProductionDailyDetailQCPieceDto> _pieceList;

        public long BedIdOrZero
        {
            get
            {
                return this._bedIdOrZero;
            }

            set
            {
                this._bedIdOrZero = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo
        {
            get
            {
                return this._bedNo;
            }

            set
            {
                this._bedNo = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("supervisorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SupervisorId
        {
            get
            {
                return this._supervisorId;
            }

            set
            {
                this._supervisorId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("foremanId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ForemanId
        {
            get
            {
                return this._foremanId;
            }

            set
            {
                this._foremanId = value;
            }
        }

        public long? BottomCheckInspectorId
        {
            get
            {
                return this._bottomCheckInspectorId;
            }

            set
            {
                this._bottomCheckInspectorId = value;
            }
        }

        public long? TensionInspectorId
        {
            get
            {
                return this._tensionInspectorId;
            }

            set
            {
                this._tensionInspectorId = value;
            }
        }

        public long? PrePourInspectorId
        {
            get
            {
                return this._prePourInspectorId;
            }

            set
            {
                this._prePourInspectorId = value;
            }
        }

        public long? PostPourInspectorId
        {
            get
            {
                return this._postPourInspectorId;
            }

            set
            {
                this._postPourInspectorId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("supervisorName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupervisorName
        {
            get
            {
                return this._supervisorName;
            }

            set
            {
                this._supervisorName = value;
            }
        }

        public string ForemanName
        {
            get
            {
                return this._foremanName;
            }

            set
            {
                this._foremanName = value;
            }
        }

        public string BottomCheckInspectorName
        {
            get
            {
                return this._bottomCheckInspectorName;
            }

            set
            {
                this._bottomCheckInspectorName = value;
            }
        }

        public string TensionInspectorName
        {
            get
            {
                return this._tensionInspectorName;
            }

            set
            {
                this._tensionInspectorName = value;
            }
        }

        public string PrePourInspectorName
        {
            get
            {
                return this._prePourInspectorName;
            }

            set
            {
                this._prePourInspectorName = value;
            }
        }

        public string PostPourInspectorName
        {
            get
            {
                return this._postPourInspectorName;
            }

            set
            {
                this._postPourInspectorName = value;
            }
        }

        public int PourCount
        {
            get
            {
                return this._pourCount;
            }

            set
            {
                this._pourCount = value;
            }
        }

        public int PieceCount
        {
            get
            {
                return this._pieceCount;
            }

            set
            {
                this._pieceCount = value;
            }
        }

        public double HourCount
        {
            get
            {
                return this._hourCount;
            }

            set
            {
                this._hourCount = value;
            }
        }

        public double Volume
        {
            get
            {
                return this._volume;
            }

            set
            {
                this._volume = value;
            }
        }

        public bool ConcreteDeliveryArrivedChecked
        {
            get
            {
                return this._concreteDeliveryArrivedChecked;
            }

            set
            {
                this._concreteDeliveryArrivedChecked = value;
            }
        }

        public int ConcreteDeliveryArrivedStatus
        {
            get
            {
                return this._concreteDeliveryArrivedStatus;
            }

            set
            {
                this._concreteDeliveryArrivedStatus = value;
            }
        }

        public long? ConcreteDeliveryArrivedReasonId
        {
            get
            {
                return this._concreteDeliveryArrivedReasonId;
            }

            set
            {
                this._concreteDeliveryArrivedReasonId = value;
            }
        }

        public string ConcreteDeliveryArrivedReasonComment
        {
            get
            {
                return this._concreteDeliveryArrivedReasonComment;
            }

            set
            {
                this._concreteDeliveryArrivedReasonComment = value;
            }
        }

        public bool FlagAsMissedChecked
        {
            get
            {
                return this._flagAsMissedChecked;
            }

            set
            {
                this._flagAsMissedChecked = value;
            }
        }

        public int FlagAsMissedStatus
        {
            get
            {
                return this._flagAsMissedStatus;
            }

            set
            {
                this._flagAsMissedStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("flagAsMissedReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FlagAsMissedReasonId
        {
            get
            {
                return this._flagAsMissedReasonId;
            }

            set
            {
                this._flagAsMissedReasonId = value;
            }
        }

        public string FlagAsMissedReasonComment
        {
            get
            {
                return this._flagAsMissedReasonComment;
            }

            set
            {
                this._flagAsMissedReasonComment = value;
            }
        }

        public bool PourCompletedChecked
        {
            get
            {
                return this._pourCompletedChecked;
            }

            set
            {
                this._pourCompletedChecked = value;
            }
        }

        public int PourCompletedStatus
        {
            get
            {
                return this._pourCompletedStatus;
            }

            set
            {
                this._pourCompletedStatus = value;
            }
        }

        public long? PourCompletedReasonId
        {
            get
            {
                return this._pourCompletedReasonId;
            }

            set
            {
                this._pourCompletedReasonId = value;
            }
        }

        public string PourCompletedReasonComment
        {
            get
            {
                return this._pourCompletedReasonComment;
            }

            set
            {
                this._pourCompletedReasonComment = value;
            }
        }

        public bool QcBottomCheckReadyChecked
        {
            get
            {
                return this._qcBottomCheckReadyChecked;
            }

            set
            {
                this._qcBottomCheckReadyChecked = value;
            }
        }

        public int QcBottomCheckReadyStatus
        {
            get
            {
                return this._qcBottomCheckReadyStatus;
            }

            set
            {
                this._qcBottomCheckReadyStatus = value;
            }
        }

        public long? QcBottomCheckReadyReasonId
        {
            get
            {
                return this._qcBottomCheckReadyReasonId;
            }

            set
            {
                this._qcBottomCheckReadyReasonId = value;
            }
        }

        public string QcBottomCheckReadyReasonComment
        {
            get
            {
                return this._qcBottomCheckReadyReasonComment;
            }

            set
            {
                this._qcBottomCheckReadyReasonComment = value;
            }
        }

        public bool QcTensionReadyChecked
        {
            get
            {
                return this._qcTensionReadyChecked;
            }

            set
            {
                this._qcTensionReadyChecked = value;
            }
        }

        public int QcTensionReadyStatus
        {
            get
            {
                return this._qcTensionReadyStatus;
            }

            set
            {
                this._qcTensionReadyStatus = value;
            }
        }

        public long? QcTensionReadyReasonId
        {
            get
            {
                return this._qcTensionReadyReasonId;
            }

            set
            {
                this._qcTensionReadyReasonId = value;
            }
        }

        public string QcTensionReadyReasonComment
        {
            get
            {
                return this._qcTensionReadyReasonComment;
            }

            set
            {
                this._qcTensionReadyReasonComment = value;
            }
        }

        public bool QcPrePourReadyChecked
        {
            get
            {
                return this._qcPrePourReadyChecked;
            }

            set
            {
                this._qcPrePourReadyChecked = value;
            }
        }

        public int QcPrePourReadyStatus
        {
            get
            {
                return this._qcPrePourReadyStatus;
            }

            set
            {
                this._qcPrePourReadyStatus = value;
            }
        }

        public long? QcPrePourReadyReasonId
        {
            get
            {
                return this._qcPrePourReadyReasonId;
            }

            set
            {
                this._qcPrePourReadyReasonId = value;
            }
        }

        public string QcPrePourReadyReasonComment
        {
            get
            {
                return this._qcPrePourReadyReasonComment;
            }

            set
            {
                this._qcPrePourReadyReasonComment = value;
            }
        }

        public bool FirstPassYieldICChecked
        {
            get
            {
                return this._firstPassYieldICChecked;
            }

            set
            {
                this._firstPassYieldICChecked = value;
            }
        }

        public int FirstPassYieldICStatus
        {
            get
            {
                return this._firstPassYieldICStatus;
            }

            set
            {
                this._firstPassYieldICStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldICReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldICReasonId
        {
            get
            {
                return this._firstPassYieldICReasonId;
            }

            set
            {
                this._firstPassYieldICReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldICReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldICReasonComment
        {
            get
            {
                return this._firstPassYieldICReasonComment;
            }

            set
            {
                this._firstPassYieldICReasonComment = value;
            }
        }

        public bool FirstPassYieldMoldChecked
        {
            get
            {
                return this._firstPassYieldMoldChecked;
            }

            set
            {
                this._firstPassYieldMoldChecked = value;
            }
        }

        public int FirstPassYieldMoldStatus
        {
            get
            {
                return this._firstPassYieldMoldStatus;
            }

            set
            {
                this._firstPassYieldMoldStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldMoldReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldMoldReasonId
        {
            get
            {
                return this._firstPassYieldMoldReasonId;
            }

            set
            {
                this._firstPassYieldMoldReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldMoldReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldMoldReasonComment
        {
            get
            {
                return this._firstPassYieldMoldReasonComment;
            }

            set
            {
                this._firstPassYieldMoldReasonComment = value;
            }
        }

        public bool FirstPassYieldDesignChecked
        {
            get
            {
                return this._firstPassYieldDesignChecked;
            }

            set
            {
                this._firstPassYieldDesignChecked = value;
            }
        }

        public int FirstPassYieldDesignStatus
        {
            get
            {
                return this._firstPassYieldDesignStatus;
            }

            set
            {
                this._firstPassYieldDesignStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldDesignReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldDesignReasonId
        {
            get
            {
                return this._firstPassYieldDesignReasonId;
            }

            set
            {
                this._firstPassYieldDesignReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldDesignReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldDesignReasonComment
        {
            get
            {
                return this._firstPassYieldDesignReasonComment;
            }

            set
            {
                this._firstPassYieldDesignReasonComment = value;
            }
        }

        public bool FirstPassYieldProdnHChecked
        {
            get
            {
                return this._firstPassYieldProdnHChecked;
            }

            set
            {
                this._firstPassYieldProdnHChecked = value;
            }
        }

        public int FirstPassYieldProdnHStatus
        {
            get
            {
                return this._firstPassYieldProdnHStatus;
            }

            set
            {
                this._firstPassYieldProdnHStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldProdnHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldProdnHReasonId
        {
            get
            {
                return this._firstPassYieldProdnHReasonId;
            }

            set
            {
                this._firstPassYieldProdnHReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldProdnHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldProdnHReasonComment
        {
            get
            {
                return this._firstPassYieldProdnHReasonComment;
            }

            set
            {
                this._firstPassYieldProdnHReasonComment = value;
            }
        }

        public bool FirstPassYieldPHChecked
        {
            get
            {
                return this._firstPassYieldPHChecked;
            }

            set
            {
                this._firstPassYieldPHChecked = value;
            }
        }

        public int FirstPassYieldPHStatus
        {
            get
            {
                return this._firstPassYieldPHStatus;
            }

            set
            {
                this._firstPassYieldPHStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldPHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldPHReasonId
        {
            get
            {
                return this._firstPassYieldPHReasonId;
            }

            set
            {
                this._firstPassYieldPHReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldPHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldPHReasonComment
        {
            get
            {
                return this._firstPassYieldPHReasonComment;
            }

            set
            {
                this._firstPassYieldPHReasonComment = value;
            }
        }

        public bool FirstPassYieldQCChecked
        {
            get
            {
                return this._firstPassYieldQCChecked;
            }

            set
            {
                this._firstPassYieldQCChecked = value;
            }
        }

        public int FirstPassYieldQCStatus
        {
            get
            {
                return this._firstPassYieldQCStatus;
            }

            set
            {
                this._firstPassYieldQCStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldQCReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldQCReasonId
        {
            get
            {
                return this._firstPassYieldQCReasonId;
            }

            set
            {
                this._firstPassYieldQCReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldQCReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldQCReasonComment
        {
            get
            {
                return this._firstPassYieldQCReasonComment;
            }

            set
            {
                this._firstPassYieldQCReasonComment = value;
            }
        }

        public bool FirstPassYieldBPChecked
        {
            get
            {
                return this._firstPassYieldBPChecked;
            }

            set
            {
                this._firstPassYieldBPChecked = value;
            }
        }

        public int FirstPassYieldBPStatus
        {
            get
            {
                return this._firstPassYieldBPStatus;
            }

            set
            {
                this._firstPassYieldBPStatus = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldBPReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldBPReasonId
        {
            get
            {
                return this._firstPassYieldBPReasonId;
            }

            set
            {
                this._firstPassYieldBPReasonId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYieldBPReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldBPReasonComment
        {
            get
            {
                return this._firstPassYieldBPReasonComment;
            }

            set
            {
                this._firstPassYieldBPReasonComment = value;
            }
        }

        public System.DateTimeOffset? SetupForPlanDate
        {
            get
            {
                return this._setupForPlanDate;
            }

            set
            {
                this._setupForPlanDate = value;
            }
        }

        public System.Collections.Generic.ICollection<PTGetProductionDailyDetailQCBudgetDto> Budgets
        {
            get
            {
                return this._budgets;
            }

            set
            {
                this._budgets = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("rowMetadata", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTRowMetadata RowMetadata
        {
            get
            {
                return this._rowMetadata;
            }

            set
            {
                this._rowMetadata = value;
            }
        }

        public System.Collections.Generic.ICollection<PTGetProductionDailyDetailQCPieceDto> PieceList
        {
            get
            {
                return this._pieceList;
            }

            set
            {
                this._pieceList = value;
            }
        }
    }

}
