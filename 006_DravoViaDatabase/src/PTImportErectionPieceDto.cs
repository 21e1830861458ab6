namespace DravoVia.Database {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportErectionPieceDto
    {
        private string _jobNumber;
        private string _markNumber;
        private string _productCode;
        private string _controlNumber;
        private string _crew;
        private double _pieceZone;
        private double _pieceNo;
        private double? _loadNo;
        private int _loadQuantity;
        private int? _isFrozen;
        private string _pieceStatus;
        private System.Nullable<System.DateTimeOffset> _scheduledSetDate;
        private System.Nullable<System.DateTimeOffset> _scheduledEndDate;
        private System.Nullable<System.DateTimeOffset> _pourDate;
        private System.Nullable<System.DateTimeOffset> _loadDate;
        private string _comments;
        private string _loadInstructions;
        private string _locator1;
        private string _locator2;
        private string _locator3;
        private string _locator4;
        private bool _downStack;
        private double _budgetTime;
        private string _crane;
        private string _miscActivity;
        private string _gantryCrane;
        private int _pieceHasArrived;
        private int _piecePreAssigned;
        private System.Nullable<System.DateTimeOffset> _shipByDate;
        private bool _overrideShipByDate;
        private System.Nullable<System.DateTimeOffset> _scheduledShipTime;
        private string _shipNotes;
        private string _assignedTrailer;
        private string _trailerReturnReason;
        private string _hauler;
        private string _stackLocation;
        private string _phComments;
        private System.Nullable<System.DateTimeOffset> _dispatchedTime;
        private System.Nullable<bool> _isLastPieceOfTheDay;
        private bool _pictureTaken;
        private double? _actualCraneHours;
        private double? _demurrageCost;
        private string _demurrageReason;
        private string _stWControl;
        private string _stWObjectPosition;
        private string _xrayPiecePosition;
        private string _xrayPiecePath;
        private string _userCField1;
        private string _userCField2;
        private string _userCField3;
        private string _userCField4;
        private string _userCField5;
        private string _userCField6;
        private string _userCField7;
        private string _userCField8;
        private string _userCField9;
        private string _userCField10;
        private string _userCField11;
        private string _userCField12;
        private string _userCField13;
        private string _userCField14;
        private string _userCField15;
        private string _userCField16;
        private string _userCField17;
        private string _userCField18;
        private string _userCField19;
        private string _userCField20;
        private string _userCField21;
        private string _userCField22;
        private string _userCField23;
        private string _userCField24;
        private string _userCField25;
        private string _userCField26;
        private int? _userIField1;
        private int? _userIField2;
        private int? _userIField3;
        private int? _userIField4;
        private int? _userIField5;
        private System.Nullable<bool> _userBitField1;
        private System.Nullable<bool> _userBitField2;
        private System.Nullable<bool> _userBitField3;
        private System.Nullable<bool> _userBitField4;
        private System.Nullable<bool> _userBitField5;
        private double? _userDblField1;
        private double? _userDblField2;
        private double? _userDblField3;
        private double? _userDblField4;
        private double? _userDblField5;
        private double? _userDblField6;
        private double? _userDblField7;
        private double? _userDblField8;
        private double? _userDblField9;
        private double? _userDblField10;
        private bool _createManufacturingPiece;
        private System.Guid _binaryObjectId;
        private string _binaryObjectDescription;
        private string _sheetName;
        private System.Collections.Generic.ICollection<string> _sheets;
        private System.Collections.Generic.ICollection<string> _headers;
        private System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> _colLayout;
        private PTNAVCustomFormRowsDto _importCustomForm;
        private string _exception;
        private System.Collections.Generic.ICollection<string> _importedColumns;
        private long _id;
        private int _tenantId;
        private long _userId;
        private string _programArea;
        private long _lastChanged;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber
        {
            get
            {
                return _jobNumber;
            }
            set
            {
                _jobNumber = value;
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
        
        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode
        {
            get
            {
                return _productCode;
            }
            set
            {
                _productCode = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNumber
        {
            get
            {
                return _controlNumber;
            }
            set
            {
                _controlNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("crew", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Crew
        {
            get
            {
                return _crew;
            }
            set
            {
                _crew = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceZone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceZone
        {
            get
            {
                return _pieceZone;
            }
            set
            {
                _pieceZone = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceNo
        {
            get
            {
                return _pieceNo;
            }
            set
            {
                _pieceNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("loadNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo
        {
            get
            {
                return _loadNo;
            }
            set
            {
                _loadNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("loadQuantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LoadQuantity
        {
            get
            {
                return _loadQuantity;
            }
            set
            {
                _loadQuantity = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("isFrozen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? IsFrozen
        {
            get
            {
                return _isFrozen;
            }
            set
            {
                _isFrozen = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatus
        {
            get
            {
                return _pieceStatus;
            }
            set
            {
                _pieceStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("scheduledSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ScheduledSetDate
        {
            get
            {
                return _scheduledSetDate;
            }
            set
            {
                _scheduledSetDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("scheduledEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ScheduledEndDate
        {
            get
            {
                return _scheduledEndDate;
            }
            set
            {
                _scheduledEndDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> PourDate
        {
            get
            {
                return _pourDate;
            }
            set
            {
                _pourDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LoadDate
        {
            get
            {
                return _loadDate;
            }
            set
            {
                _loadDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                _comments = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadInstructions
        {
            get
            {
                return _loadInstructions;
            }
            set
            {
                _loadInstructions = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Locator1
        {
            get
            {
                return _locator1;
            }
            set
            {
                _locator1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Locator2
        {
            get
            {
                return _locator2;
            }
            set
            {
                _locator2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Locator3
        {
            get
            {
                return _locator3;
            }
            set
            {
                _locator3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Locator4
        {
            get
            {
                return _locator4;
            }
            set
            {
                _locator4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("downStack", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DownStack
        {
            get
            {
                return _downStack;
            }
            set
            {
                _downStack = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("budgetTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double BudgetTime
        {
            get
            {
                return _budgetTime;
            }
            set
            {
                _budgetTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("crane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Crane
        {
            get
            {
                return _crane;
            }
            set
            {
                _crane = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("miscActivity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiscActivity
        {
            get
            {
                return _miscActivity;
            }
            set
            {
                _miscActivity = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("gantryCrane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GantryCrane
        {
            get
            {
                return _gantryCrane;
            }
            set
            {
                _gantryCrane = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceHasArrived", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PieceHasArrived
        {
            get
            {
                return _pieceHasArrived;
            }
            set
            {
                _pieceHasArrived = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("piecePreAssigned", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PiecePreAssigned
        {
            get
            {
                return _piecePreAssigned;
            }
            set
            {
                _piecePreAssigned = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("shipByDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ShipByDate
        {
            get
            {
                return _shipByDate;
            }
            set
            {
                _shipByDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("overrideShipByDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OverrideShipByDate
        {
            get
            {
                return _overrideShipByDate;
            }
            set
            {
                _overrideShipByDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("scheduledShipTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ScheduledShipTime
        {
            get
            {
                return _scheduledShipTime;
            }
            set
            {
                _scheduledShipTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("shipNotes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipNotes
        {
            get
            {
                return _shipNotes;
            }
            set
            {
                _shipNotes = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("assignedTrailer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AssignedTrailer
        {
            get
            {
                return _assignedTrailer;
            }
            set
            {
                _assignedTrailer = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("trailerReturnReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TrailerReturnReason
        {
            get
            {
                return _trailerReturnReason;
            }
            set
            {
                _trailerReturnReason = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("hauler", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Hauler
        {
            get
            {
                return _hauler;
            }
            set
            {
                _hauler = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("stackLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StackLocation
        {
            get
            {
                return _stackLocation;
            }
            set
            {
                _stackLocation = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("phComments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PhComments
        {
            get
            {
                return _phComments;
            }
            set
            {
                _phComments = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("dispatchedTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DispatchedTime
        {
            get
            {
                return _dispatchedTime;
            }
            set
            {
                _dispatchedTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("isLastPieceOfTheDay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsLastPieceOfTheDay
        {
            get
            {
                return _isLastPieceOfTheDay;
            }
            set
            {
                _isLastPieceOfTheDay = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("pictureTaken", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PictureTaken
        {
            get
            {
                return _pictureTaken;
            }
            set
            {
                _pictureTaken = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("actualCraneHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ActualCraneHours
        {
            get
            {
                return _actualCraneHours;
            }
            set
            {
                _actualCraneHours = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("demurrageCost", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DemurrageCost
        {
            get
            {
                return _demurrageCost;
            }
            set
            {
                _demurrageCost = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("demurrageReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DemurrageReason
        {
            get
            {
                return _demurrageReason;
            }
            set
            {
                _demurrageReason = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("stWControl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StWControl
        {
            get
            {
                return _stWControl;
            }
            set
            {
                _stWControl = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("stWObjectPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StWObjectPosition
        {
            get
            {
                return _stWObjectPosition;
            }
            set
            {
                _stWObjectPosition = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("xrayPiecePosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string XrayPiecePosition
        {
            get
            {
                return _xrayPiecePosition;
            }
            set
            {
                _xrayPiecePosition = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("xrayPiecePath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string XrayPiecePath
        {
            get
            {
                return _xrayPiecePath;
            }
            set
            {
                _xrayPiecePath = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
        
        [Newtonsoft.Json.JsonProperty("userCField11", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField11
        {
            get
            {
                return _userCField11;
            }
            set
            {
                _userCField11 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField12", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField12
        {
            get
            {
                return _userCField12;
            }
            set
            {
                _userCField12 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField13", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField13
        {
            get
            {
                return _userCField13;
            }
            set
            {
                _userCField13 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField14", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField14
        {
            get
            {
                return _userCField14;
            }
            set
            {
                _userCField14 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField15", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField15
        {
            get
            {
                return _userCField15;
            }
            set
            {
                _userCField15 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField16", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField16
        {
            get
            {
                return _userCField16;
            }
            set
            {
                _userCField16 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField17", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField17
        {
            get
            {
                return _userCField17;
            }
            set
            {
                _userCField17 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField18", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField18
        {
            get
            {
                return _userCField18;
            }
            set
            {
                _userCField18 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField19", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField19
        {
            get
            {
                return _userCField19;
            }
            set
            {
                _userCField19 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField20", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField20
        {
            get
            {
                return _userCField20;
            }
            set
            {
                _userCField20 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField21", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField21
        {
            get
            {
                return _userCField21;
            }
            set
            {
                _userCField21 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField22", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField22
        {
            get
            {
                return _userCField22;
            }
            set
            {
                _userCField22 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField23", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField23
        {
            get
            {
                return _userCField23;
            }
            set
            {
                _userCField23 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField24", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField24
        {
            get
            {
                return _userCField24;
            }
            set
            {
                _userCField24 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField25", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField25
        {
            get
            {
                return _userCField25;
            }
            set
            {
                _userCField25 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userCField26", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField26
        {
            get
            {
                return _userCField26;
            }
            set
            {
                _userCField26 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1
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
        
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2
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
        
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3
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
        
        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4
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
        
        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5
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
        
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1
        {
            get
            {
                return _userBitField1;
            }
            set
            {
                _userBitField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField2
        {
            get
            {
                return _userBitField2;
            }
            set
            {
                _userBitField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField3
        {
            get
            {
                return _userBitField3;
            }
            set
            {
                _userBitField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField4
        {
            get
            {
                return _userBitField4;
            }
            set
            {
                _userBitField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField5
        {
            get
            {
                return _userBitField5;
            }
            set
            {
                _userBitField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1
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
        
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2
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
        
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3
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
        
        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4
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
        
        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5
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
        
        [Newtonsoft.Json.JsonProperty("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField6
        {
            get
            {
                return _userDblField6;
            }
            set
            {
                _userDblField6 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userDblField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField7
        {
            get
            {
                return _userDblField7;
            }
            set
            {
                _userDblField7 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userDblField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField8
        {
            get
            {
                return _userDblField8;
            }
            set
            {
                _userDblField8 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userDblField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField9
        {
            get
            {
                return _userDblField9;
            }
            set
            {
                _userDblField9 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("userDblField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField10
        {
            get
            {
                return _userDblField10;
            }
            set
            {
                _userDblField10 = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("createManufacturingPiece", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool CreateManufacturingPiece
        {
            get
            {
                return _createManufacturingPiece;
            }
            set
            {
                _createManufacturingPiece = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId
        {
            get
            {
                return _binaryObjectId;
            }
            set
            {
                _binaryObjectId = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription
        {
            get
            {
                return _binaryObjectDescription;
            }
            set
            {
                _binaryObjectDescription = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName
        {
            get
            {
                return _sheetName;
            }
            set
            {
                _sheetName = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets
        {
            get
            {
                return _sheets;
            }
            set
            {
                _sheets = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers
        {
            get
            {
                return _headers;
            }
            set
            {
                _headers = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout
        {
            get
            {
                return _colLayout;
            }
            set
            {
                _colLayout = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm
        {
            get
            {
                return _importCustomForm;
            }
            set
            {
                _importCustomForm = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
            }
        }
        
        [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns
        {
            get
            {
                return _importedColumns;
            }
            set
            {
                _importedColumns = value;
            }
        }
        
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
    }
}
