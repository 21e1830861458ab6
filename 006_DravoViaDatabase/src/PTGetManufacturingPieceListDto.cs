namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetManufacturingPieceListDto
    {
        private long _markId;
        private string? _markNumber;
        private double? _concreteLength;
        private double? _concreteWidth;
        private string? _strConcreteLength;
        private string? _strConcreteWidth;
        private long _jobProductMasterId;
        private long _productMasterId;
        private string? _productCode;
        private long _ptJobId;
        private string? _jobNo;
        private long _plantId;
        private string? _plant;
        private long? _manufacturingStatusId;
        private string? _manufacturingStatus;
        private string? _manufacturingStatusDesc;
        private long? _qcStatusId;
        private string? _qcStatus;
        private string? _qcStatusDesc;
        private string? _qcColor;
        private string? _qcTextColor;
        private int? _bedPosition;
        private string? _cutNum;
        private long? _pourId;
        private string? _wo;
        private int _pourNo;
        private long? _bedId;
        private long _pourTypeId;
        private string? _bedNo;
        private string? _strandPattern;
        private string? _controlNo;
        private long? _erectionPieceListId;
        private double? _pieceNo;
        private double? _loadNo;
        private System.DateTimeOffset? _loadDate;
        private int? _isFrozen;
        private long? _loadPaymentId;
        private System.DateTimeOffset? _shipDate;
        private System.DateTimeOffset? _plannedDate;
        private System.DateTimeOffset? _actualPourDate;
        private System.DateTimeOffset? _stripDate;
        private System.DateTimeOffset? _stackDate;
        private System.DateTimeOffset? _actualErectionSetDate;
        private string? _firstPassYield;
        private bool? _pieceDeliveredOnTime;
        private bool? _pieceStackedOkay;
        private long? _supervisorId;
        private string? _supervisor;
        private string? _supervisorDesc;
        private long? _foremanId;
        private string? _foreman;
        private string? _foremanDesc;
        private string? _electronicTagID;
        private string? _comment;
        private string? _pourComment;
        private long? _qcInspecId1;
        private string? _inspector1;
        private string? _inspector1Desc;
        private long? _qcInspecId2;
        private string? _inspector2;
        private string? _inspector2Desc;
        private long? _qcInspecId3;
        private string? _inspector3;
        private string? _inspector3Desc;
        private long? _qcInspecId4;
        private string? _inspector4;
        private string? _inspector4Desc;
        private long? _reasonId;
        private string? _reason;
        private string? _reasonDesc;
        private long? _cutId;
        private long? _oldLoadId;
        private string? _locatorPlant;
        private long? _locatorPlantId;
        private string? _locatorLot;
        private long? _locatorLotId;
        private string? _locator1;
        private long? _locator1Id;
        private string? _locator2;
        private long? _locator2Id;
        private string? _locator3;
        private long? _locator3Id;
        private string? _locator4;
        private long? _locator4Id;
        private long? _supervisor2Id;
        private string? _supervisor2;
        private string? _supervisor2Desc;
        private long? _foreman2Id;
        private string? _foreman2;
        private string? _foreman2Desc;
        private bool? _pieceStrippedOkay;
        private string? _repairSummary;
        private string? _repairAccess;
        private string? _repairStatus;
        private long? _repairStatusId;
        private bool? _yardWorkCompleted;
        private bool? _yardWorkInspected;
        private System.DateTimeOffset? _yardWorkCompletionDate;
        private string? _stWParentComponent;
        private string? _stWComponent;
        private string? _stWConfiguration;
        private string? _designControlNumber;
        private double? _estimatedManHours;
        private double? _actualManHours;
        private bool _loadedOk;
        private bool _measureFlag2;
        private bool _prePourConcreteDataNotificationStatus;
        private bool _prePourQCCompleteNotificationStatus;
        private bool _pourQCTensionCheckStartedNotificationStatus;
        private long? _stripLocationId;
        private string? _stripLocation;
        private bool? _strippedToTrailer;
        private bool? _extraFlag1;
        private bool? _extraFlag2;
        private bool? _extraFlag3;
        private bool? _extraFlag4;
        private bool? _extraFlag5;
        private string? _userCField1;
        private string? _userCField2;
        private string? _userCField3;
        private string? _userCField4;
        private string? _userCField5;
        private string? _userCField6;
        private string? _userCField7;
        private string? _userCField8;
        private string? _userCField9;
        private string? _userCField10;
        private bool? _userBitField1;
        private bool? _userBitField2;
        private bool? _userBitField3;
        private bool? _userBitField4;
        private bool? _userBitField5;
        private double? _userDblField1;
        private double? _userDblField2;
        private double? _userDblField3;
        private int? _userIField1;
        private int? _userIField2;
        private bool _validateMarkReqdPcs;
        private System.Guid? _guid;
        private System.Guid? _pourGUID;
        private System.Guid? _markGUID;
        private System.Guid? _pieceGUID;
        private System.Guid? _manufacturingStatusGUID;
        private System.Guid? _qcStatusGUID;
        private System.Guid? _supervisorGUID;
        private System.Guid? _foremanGUID;
        private System.Guid? _qcInspecGUID1;
        private System.Guid? _qcInspecGUID2;
        private System.Guid? _qcInspecGUID3;
        private System.Guid? _qcInspecGUID4;
        private System.Guid? _reasonGUID;
        private System.Guid? _cutGUID;
        private System.Guid? _oldLoadGUID;
        private System.Guid? _supervisor2GUID;
        private System.Guid? _foreman2GUID;
        private long _manStatusChangedFromMadeNotify;
        private long _manStatusChangedFromRejectedToScrappedNotify;
        private long _ywCompletedNotify;
        private long _qcStatusUpdatedNotify;
        private long _qcStatusUpdatedFromGreenNotify;
        private long _qcStatusUpdatedToGreenFromYellowNotify;
        private long _pieceMarkNoChangeNotify;
        private bool _hasAudits;
        private string? _creatorUser;
        private string? _lastModifierUser;
        private System.DateTimeOffset _creationTime;
        private long? _creatorUserId;
        private string? _creatorUserName;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _lastModifierUserId;
        private string? _lastModifierUserName;
        private long? _deleterUserId;
        private string? _deleterUserName;
        private System.DateTimeOffset? _deletionTime;
        private long _createEditUserId;
        private string? _programArea;
        private System.Collections.Generic.ICollection<string>? _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        [Newtonsoft.Json.JsonProperty("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId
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

        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MarkNumber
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

        [Newtonsoft.Json.JsonProperty("strConcreteLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StrConcreteLength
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
        public string? StrConcreteWidth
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

        [Newtonsoft.Json.JsonProperty("jobProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductMasterId
        {
            get
            {
                return _jobProductMasterId;
            }

            set
            {
                _jobProductMasterId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("productMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ProductMasterId
        {
            get
            {
                return _productMasterId;
            }

            set
            {
                _productMasterId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode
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

        [Newtonsoft.Json.JsonProperty("ptJobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PtJobId
        {
            get
            {
                return _ptJobId;
            }

            set
            {
                _ptJobId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNo
        {
            get
            {
                return _jobNo;
            }

            set
            {
                _jobNo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId
        {
            get
            {
                return _plantId;
            }

            set
            {
                _plantId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Plant
        {
            get
            {
                return _plant;
            }

            set
            {
                _plant = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manufacturingStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingStatusId
        {
            get
            {
                return _manufacturingStatusId;
            }

            set
            {
                _manufacturingStatusId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manufacturingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingStatus
        {
            get
            {
                return _manufacturingStatus;
            }

            set
            {
                _manufacturingStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manufacturingStatusDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingStatusDesc
        {
            get
            {
                return _manufacturingStatusDesc;
            }

            set
            {
                _manufacturingStatusDesc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcStatusId
        {
            get
            {
                return _qcStatusId;
            }

            set
            {
                _qcStatusId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcStatus
        {
            get
            {
                return _qcStatus;
            }

            set
            {
                _qcStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcStatusDesc
        {
            get
            {
                return _qcStatusDesc;
            }

            set
            {
                _qcStatusDesc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcColor
        {
            get
            {
                return _qcColor;
            }

            set
            {
                _qcColor = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcTextColor
        {
            get
            {
                return _qcTextColor;
            }

            set
            {
                _qcTextColor = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? BedPosition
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

        [Newtonsoft.Json.JsonProperty("cutNum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CutNum
        {
            get
            {
                return _cutNum;
            }

            set
            {
                _cutNum = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourId
        {
            get
            {
                return _pourId;
            }

            set
            {
                _pourId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Wo
        {
            get
            {
                return _wo;
            }

            set
            {
                _wo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNo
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

        [Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BedId
        {
            get
            {
                return _bedId;
            }

            set
            {
                _bedId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourTypeId
        {
            get
            {
                return _pourTypeId;
            }

            set
            {
                _pourTypeId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BedNo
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

        [Newtonsoft.Json.JsonProperty("strandPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StrandPattern
        {
            get
            {
                return _strandPattern;
            }

            set
            {
                _strandPattern = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo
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

        [Newtonsoft.Json.JsonProperty("erectionPieceListId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ErectionPieceListId
        {
            get
            {
                return _erectionPieceListId;
            }

            set
            {
                _erectionPieceListId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PieceNo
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

        [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LoadDate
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

        [Newtonsoft.Json.JsonProperty("loadPaymentId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LoadPaymentId
        {
            get
            {
                return _loadPaymentId;
            }

            set
            {
                _loadPaymentId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("shipDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipDate
        {
            get
            {
                return _shipDate;
            }

            set
            {
                _shipDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("plannedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlannedDate
        {
            get
            {
                return _plannedDate;
            }

            set
            {
                _plannedDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("actualPourDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualPourDate
        {
            get
            {
                return _actualPourDate;
            }

            set
            {
                _actualPourDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stripDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StripDate
        {
            get
            {
                return _stripDate;
            }

            set
            {
                _stripDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stackDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StackDate
        {
            get
            {
                return _stackDate;
            }

            set
            {
                _stackDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("actualErectionSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionSetDate
        {
            get
            {
                return _actualErectionSetDate;
            }

            set
            {
                _actualErectionSetDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FirstPassYield
        {
            get
            {
                return _firstPassYield;
            }

            set
            {
                _firstPassYield = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceDeliveredOnTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceDeliveredOnTime
        {
            get
            {
                return _pieceDeliveredOnTime;
            }

            set
            {
                _pieceDeliveredOnTime = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceStackedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceStackedOkay
        {
            get
            {
                return _pieceStackedOkay;
            }

            set
            {
                _pieceStackedOkay = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SupervisorId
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

        [Newtonsoft.Json.JsonProperty("supervisor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor
        {
            get
            {
                return _supervisor;
            }

            set
            {
                _supervisor = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisorDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SupervisorDesc
        {
            get
            {
                return _supervisorDesc;
            }

            set
            {
                _supervisorDesc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foremanId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ForemanId
        {
            get
            {
                return _foremanId;
            }

            set
            {
                _foremanId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foreman", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman
        {
            get
            {
                return _foreman;
            }

            set
            {
                _foreman = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foremanDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ForemanDesc
        {
            get
            {
                return _foremanDesc;
            }

            set
            {
                _foremanDesc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("electronicTagID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ElectronicTagID
        {
            get
            {
                return _electronicTagID;
            }

            set
            {
                _electronicTagID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Comment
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

        [Newtonsoft.Json.JsonProperty("pourComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PourComment
        {
            get
            {
                return _pourComment;
            }

            set
            {
                _pourComment = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId1
        {
            get
            {
                return _qcInspecId1;
            }

            set
            {
                _qcInspecId1 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector1
        {
            get
            {
                return _inspector1;
            }

            set
            {
                _inspector1 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector1Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector1Desc
        {
            get
            {
                return _inspector1Desc;
            }

            set
            {
                _inspector1Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId2
        {
            get
            {
                return _qcInspecId2;
            }

            set
            {
                _qcInspecId2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector2
        {
            get
            {
                return _inspector2;
            }

            set
            {
                _inspector2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector2Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector2Desc
        {
            get
            {
                return _inspector2Desc;
            }

            set
            {
                _inspector2Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId3
        {
            get
            {
                return _qcInspecId3;
            }

            set
            {
                _qcInspecId3 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector3
        {
            get
            {
                return _inspector3;
            }

            set
            {
                _inspector3 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector3Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector3Desc
        {
            get
            {
                return _inspector3Desc;
            }

            set
            {
                _inspector3Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId4
        {
            get
            {
                return _qcInspecId4;
            }

            set
            {
                _qcInspecId4 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector4
        {
            get
            {
                return _inspector4;
            }

            set
            {
                _inspector4 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("inspector4Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector4Desc
        {
            get
            {
                return _inspector4Desc;
            }

            set
            {
                _inspector4Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("reasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ReasonId
        {
            get
            {
                return _reasonId;
            }

            set
            {
                _reasonId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("reason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Reason
        {
            get
            {
                return _reason;
            }

            set
            {
                _reason = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("reasonDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ReasonDesc
        {
            get
            {
                return _reasonDesc;
            }

            set
            {
                _reasonDesc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("cutId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CutId
        {
            get
            {
                return _cutId;
            }

            set
            {
                _cutId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("oldLoadId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OldLoadId
        {
            get
            {
                return _oldLoadId;
            }

            set
            {
                _oldLoadId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorPlant
        {
            get
            {
                return _locatorPlant;
            }

            set
            {
                _locatorPlant = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locatorPlantId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocatorPlantId
        {
            get
            {
                return _locatorPlantId;
            }

            set
            {
                _locatorPlantId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorLot
        {
            get
            {
                return _locatorLot;
            }

            set
            {
                _locatorLot = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locatorLotId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocatorLotId
        {
            get
            {
                return _locatorLotId;
            }

            set
            {
                _locatorLotId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator1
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

        [Newtonsoft.Json.JsonProperty("locator1Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator1Id
        {
            get
            {
                return _locator1Id;
            }

            set
            {
                _locator1Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator2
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

        [Newtonsoft.Json.JsonProperty("locator2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator2Id
        {
            get
            {
                return _locator2Id;
            }

            set
            {
                _locator2Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator3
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

        [Newtonsoft.Json.JsonProperty("locator3Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator3Id
        {
            get
            {
                return _locator3Id;
            }

            set
            {
                _locator3Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator4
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

        [Newtonsoft.Json.JsonProperty("locator4Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator4Id
        {
            get
            {
                return _locator4Id;
            }

            set
            {
                _locator4Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Supervisor2Id
        {
            get
            {
                return _supervisor2Id;
            }

            set
            {
                _supervisor2Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor2
        {
            get
            {
                return _supervisor2;
            }

            set
            {
                _supervisor2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor2Desc
        {
            get
            {
                return _supervisor2Desc;
            }

            set
            {
                _supervisor2Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foreman2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Foreman2Id
        {
            get
            {
                return _foreman2Id;
            }

            set
            {
                _foreman2Id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foreman2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman2
        {
            get
            {
                return _foreman2;
            }

            set
            {
                _foreman2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foreman2Desc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman2Desc
        {
            get
            {
                return _foreman2Desc;
            }

            set
            {
                _foreman2Desc = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceStrippedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceStrippedOkay
        {
            get
            {
                return _pieceStrippedOkay;
            }

            set
            {
                _pieceStrippedOkay = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("repairSummary", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairSummary
        {
            get
            {
                return _repairSummary;
            }

            set
            {
                _repairSummary = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("repairAccess", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairAccess
        {
            get
            {
                return _repairAccess;
            }

            set
            {
                _repairAccess = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("repairStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairStatus
        {
            get
            {
                return _repairStatus;
            }

            set
            {
                _repairStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("repairStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RepairStatusId
        {
            get
            {
                return _repairStatusId;
            }

            set
            {
                _repairStatusId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("yardWorkCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkCompleted
        {
            get
            {
                return _yardWorkCompleted;
            }

            set
            {
                _yardWorkCompleted = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("yardWorkInspected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkInspected
        {
            get
            {
                return _yardWorkInspected;
            }

            set
            {
                _yardWorkInspected = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("yardWorkCompletionDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? YardWorkCompletionDate
        {
            get
            {
                return _yardWorkCompletionDate;
            }

            set
            {
                _yardWorkCompletionDate = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stWParentComponent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWParentComponent
        {
            get
            {
                return _stWParentComponent;
            }

            set
            {
                _stWParentComponent = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stWComponent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWComponent
        {
            get
            {
                return _stWComponent;
            }

            set
            {
                _stWComponent = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stWConfiguration", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWConfiguration
        {
            get
            {
                return _stWConfiguration;
            }

            set
            {
                _stWConfiguration = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("designControlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DesignControlNumber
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

        [Newtonsoft.Json.JsonProperty("estimatedManHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? EstimatedManHours
        {
            get
            {
                return _estimatedManHours;
            }

            set
            {
                _estimatedManHours = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("actualManHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ActualManHours
        {
            get
            {
                return _actualManHours;
            }

            set
            {
                _actualManHours = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("loadedOk", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LoadedOk
        {
            get
            {
                return _loadedOk;
            }

            set
            {
                _loadedOk = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("measureFlag2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool MeasureFlag2
        {
            get
            {
                return _measureFlag2;
            }

            set
            {
                _measureFlag2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("prePourConcreteDataNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourConcreteDataNotificationStatus
        {
            get
            {
                return _prePourConcreteDataNotificationStatus;
            }

            set
            {
                _prePourConcreteDataNotificationStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("prePourQCCompleteNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourQCCompleteNotificationStatus
        {
            get
            {
                return _prePourQCCompleteNotificationStatus;
            }

            set
            {
                _prePourQCCompleteNotificationStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourQCTensionCheckStartedNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PourQCTensionCheckStartedNotificationStatus
        {
            get
            {
                return _pourQCTensionCheckStartedNotificationStatus;
            }

            set
            {
                _pourQCTensionCheckStartedNotificationStatus = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stripLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? StripLocationId
        {
            get
            {
                return _stripLocationId;
            }

            set
            {
                _stripLocationId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("stripLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StripLocation
        {
            get
            {
                return _stripLocation;
            }

            set
            {
                _stripLocation = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("strippedToTrailer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? StrippedToTrailer
        {
            get
            {
                return _strippedToTrailer;
            }

            set
            {
                _strippedToTrailer = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("extraFlag1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag1
        {
            get
            {
                return _extraFlag1;
            }

            set
            {
                _extraFlag1 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("extraFlag2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag2
        {
            get
            {
                return _extraFlag2;
            }

            set
            {
                _extraFlag2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("extraFlag3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag3
        {
            get
            {
                return _extraFlag3;
            }

            set
            {
                _extraFlag3 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("extraFlag4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag4
        {
            get
            {
                return _extraFlag4;
            }

            set
            {
                _extraFlag4 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("extraFlag5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag5
        {
            get
            {
                return _extraFlag5;
            }

            set
            {
                _extraFlag5 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField1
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
        public string? UserCField2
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
        public string? UserCField3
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
        public string? UserCField4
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
        public string? UserCField5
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
        public string? UserCField6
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
        public string? UserCField7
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
        public string? UserCField8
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
        public string? UserCField9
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
        public string? UserCField10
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

        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1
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
        public bool? UserBitField2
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
        public bool? UserBitField3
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
        public bool? UserBitField4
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
        public bool? UserBitField5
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

        [Newtonsoft.Json.JsonProperty("validateMarkReqdPcs", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ValidateMarkReqdPcs
        {
            get
            {
                return _validateMarkReqdPcs;
            }

            set
            {
                _validateMarkReqdPcs = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("guid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Guid
        {
            get
            {
                return _guid;
            }

            set
            {
                _guid = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pourGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PourGUID
        {
            get
            {
                return _pourGUID;
            }

            set
            {
                _pourGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("markGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? MarkGUID
        {
            get
            {
                return _markGUID;
            }

            set
            {
                _markGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PieceGUID
        {
            get
            {
                return _pieceGUID;
            }

            set
            {
                _pieceGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manufacturingStatusGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ManufacturingStatusGUID
        {
            get
            {
                return _manufacturingStatusGUID;
            }

            set
            {
                _manufacturingStatusGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcStatusGUID
        {
            get
            {
                return _qcStatusGUID;
            }

            set
            {
                _qcStatusGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisorGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? SupervisorGUID
        {
            get
            {
                return _supervisorGUID;
            }

            set
            {
                _supervisorGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foremanGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ForemanGUID
        {
            get
            {
                return _foremanGUID;
            }

            set
            {
                _foremanGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecGUID1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID1
        {
            get
            {
                return _qcInspecGUID1;
            }

            set
            {
                _qcInspecGUID1 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecGUID2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID2
        {
            get
            {
                return _qcInspecGUID2;
            }

            set
            {
                _qcInspecGUID2 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecGUID3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID3
        {
            get
            {
                return _qcInspecGUID3;
            }

            set
            {
                _qcInspecGUID3 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcInspecGUID4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID4
        {
            get
            {
                return _qcInspecGUID4;
            }

            set
            {
                _qcInspecGUID4 = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("reasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ReasonGUID
        {
            get
            {
                return _reasonGUID;
            }

            set
            {
                _reasonGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("cutGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? CutGUID
        {
            get
            {
                return _cutGUID;
            }

            set
            {
                _cutGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("oldLoadGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? OldLoadGUID
        {
            get
            {
                return _oldLoadGUID;
            }

            set
            {
                _oldLoadGUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2GUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Supervisor2GUID
        {
            get
            {
                return _supervisor2GUID;
            }

            set
            {
                _supervisor2GUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("foreman2GUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Foreman2GUID
        {
            get
            {
                return _foreman2GUID;
            }

            set
            {
                _foreman2GUID = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manStatusChangedFromMadeNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManStatusChangedFromMadeNotify
        {
            get
            {
                return _manStatusChangedFromMadeNotify;
            }

            set
            {
                _manStatusChangedFromMadeNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("manStatusChangedFromRejectedToScrappedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManStatusChangedFromRejectedToScrappedNotify
        {
            get
            {
                return _manStatusChangedFromRejectedToScrappedNotify;
            }

            set
            {
                _manStatusChangedFromRejectedToScrappedNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("ywCompletedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long YwCompletedNotify
        {
            get
            {
                return _ywCompletedNotify;
            }

            set
            {
                _ywCompletedNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedNotify
        {
            get
            {
                return _qcStatusUpdatedNotify;
            }

            set
            {
                _qcStatusUpdatedNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedFromGreenNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedFromGreenNotify
        {
            get
            {
                return _qcStatusUpdatedFromGreenNotify;
            }

            set
            {
                _qcStatusUpdatedFromGreenNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedToGreenFromYellowNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedToGreenFromYellowNotify
        {
            get
            {
                return _qcStatusUpdatedToGreenFromYellowNotify;
            }

            set
            {
                _qcStatusUpdatedToGreenFromYellowNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("pieceMarkNoChangeNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PieceMarkNoChangeNotify
        {
            get
            {
                return _pieceMarkNoChangeNotify;
            }

            set
            {
                _pieceMarkNoChangeNotify = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("hasAudits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasAudits
        {
            get
            {
                return _hasAudits;
            }

            set
            {
                _hasAudits = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("creatorUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CreatorUser
        {
            get
            {
                return _creatorUser;
            }

            set
            {
                _creatorUser = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("lastModifierUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LastModifierUser
        {
            get
            {
                return _lastModifierUser;
            }

            set
            {
                _lastModifierUser = value;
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
        public string? CreatorUserName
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
        public string? LastModifierUserName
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

        [Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DeleterUserName
        {
            get
            {
                return _deleterUserName;
            }

            set
            {
                _deleterUserName = value;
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

        [Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreateEditUserId
        {
            get
            {
                return _createEditUserId;
            }

            set
            {
                _createEditUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProgramArea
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

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors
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
