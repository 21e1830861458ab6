namespace DravoVia.Database
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTImportManufacturingPieceListDto 
	{
		private string _markNumber;
		private long _markId;
		private long? _pieceId;
		private string _controlNo;
		private string _status;
		private long? _manufacturingStatusId;
		private long? _qcStatusId;
		private string _qcStatus;
		private int? _bedPosition;
		private long? _pourId;
		private string _pour;
		private global::System.DateTimeOffset? _plannedDate;
		private global::System.DateTimeOffset? _actualPourDate;
		private global::System.DateTimeOffset? _stripDate;
		private global::System.DateTimeOffset? _stackDate;
		private global::System.DateTimeOffset? _shipDate;
		private global::System.DateTimeOffset? _actualErectionSetDate;
		private string _firstPassYield;
		private bool? _pieceDeliveredOnTime;
		private bool? _pieceStackedOkay;
		private long? _supervisorId;
		private string _supervisor;
		private string _foreman;
		private long? _foremanId;
		private string _electronicTagID;
		private string _comment;
		private long? _qcInspecId1;
		private string _qcInspec1;
		private long? _qcInspecId2;
		private string _qcInspec2;
		private long? _qcInspecId3;
		private string _qcInspec3;
		private long? _qcInspecId4;
		private string _qcInspec4;
		private long? _reasonId;
		private string _reason;
		private long? _cutId;
		private string _cutNum;
		private string _oldLoadId;
		private string _locatorPlant;
		private string _locatorLot;
		private string _locator1;
		private string _locator2;
		private string _locator3;
		private string _locator4;
		private long? _supervisor2Id;
		private string _supervisor2;
		private string _foreman2;
		private long? _foreman2Id;
		private bool? _pieceStrippedOkay;
		private string _repairSummary;
		private string _repairAccess;
		private string _repairStatus;
		private bool? _yardWorkCompleted;
		private bool? _yardWorkInspected;
		private global::System.DateTimeOffset? _yardWorkCompletionDate;
		private string _stWParentComponent;
		private string _stWComponent;
		private string _stWConfiguration;
		private string _designControlNumber;
		private double? _estimatedManHours;
		private double? _actualManHours;
		private bool _loadedOk;
		private bool _measureFlag2;
		private bool _prePourConcreteDataNotificationStatus;
		private bool _prePourQCCompleteNotificationStatus;
		private bool _pourQCTensionCheckStartedNotificationStatus;
		private bool? _extraFlag1;
		private bool? _extraFlag2;
		private bool? _extraFlag3;
		private bool? _extraFlag4;
		private bool? _extraFlag5;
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
		private global::System.DateTimeOffset? _creationTime;
		private global::System.DateTimeOffset? _lastModificationTime;
		private long _manStatusChangedFromMadeNotify;
		private long _manStatusChangedFromRejectedToScrappedNotify;
		private long _ywCompletedNotify;
		private long _qcStatusUpdatedNotify;
		private long _qcStatusUpdatedFromGreenNotify;
		private long _qcStatusUpdatedToGreenFromYellowNotify;
		private long _pieceMarkNoChangeNotify;
		private long? _deleterUserId;
		private global::System.DateTimeOffset? _deletionTime;
		private bool? _isDeleted;
		private global::System.Guid _binaryObjectId;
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
	
		[Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MarkNumber
		{
			get { return _markNumber; }
			set { _markNumber = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long MarkId
		{
			get { return _markId; }
			set { _markId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PieceId
		{
			get { return _pieceId; }
			set { _pieceId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ControlNo
		{
			get { return _controlNo; }
			set { _controlNo = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("manufacturingStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ManufacturingStatusId
		{
			get { return _manufacturingStatusId; }
			set { _manufacturingStatusId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QcStatusId
		{
			get { return _qcStatusId; }
			set { _qcStatusId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QcStatus
		{
			get { return _qcStatus; }
			set { _qcStatus = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("bedPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? BedPosition
		{
			get { return _bedPosition; }
			set { _bedPosition = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PourId
		{
			get { return _pourId; }
			set { _pourId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Pour
		{
			get { return _pour; }
			set { _pour = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("plannedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? PlannedDate
		{
			get { return _plannedDate; }
			set { _plannedDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("actualPourDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? ActualPourDate
		{
			get { return _actualPourDate; }
			set { _actualPourDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("stripDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? StripDate
		{
			get { return _stripDate; }
			set { _stripDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("stackDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? StackDate
		{
			get { return _stackDate; }
			set { _stackDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("shipDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? ShipDate
		{
			get { return _shipDate; }
			set { _shipDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("actualErectionSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? ActualErectionSetDate
		{
			get { return _actualErectionSetDate; }
			set { _actualErectionSetDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FirstPassYield
		{
			get { return _firstPassYield; }
			set { _firstPassYield = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pieceDeliveredOnTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? PieceDeliveredOnTime
		{
			get { return _pieceDeliveredOnTime; }
			set { _pieceDeliveredOnTime = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pieceStackedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? PieceStackedOkay
		{
			get { return _pieceStackedOkay; }
			set { _pieceStackedOkay = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("supervisorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? SupervisorId
		{
			get { return _supervisorId; }
			set { _supervisorId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("supervisor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Supervisor
		{
			get { return _supervisor; }
			set { _supervisor = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("foreman", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Foreman
		{
			get { return _foreman; }
			set { _foreman = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("foremanId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ForemanId
		{
			get { return _foremanId; }
			set { _foremanId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("electronicTagID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ElectronicTagID
		{
			get { return _electronicTagID; }
			set { _electronicTagID = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Comment
		{
			get { return _comment; }
			set { _comment = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspecId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QcInspecId1
		{
			get { return _qcInspecId1; }
			set { _qcInspecId1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspec1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QcInspec1
		{
			get { return _qcInspec1; }
			set { _qcInspec1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspecId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QcInspecId2
		{
			get { return _qcInspecId2; }
			set { _qcInspecId2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspec2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QcInspec2
		{
			get { return _qcInspec2; }
			set { _qcInspec2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspecId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QcInspecId3
		{
			get { return _qcInspecId3; }
			set { _qcInspecId3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspec3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QcInspec3
		{
			get { return _qcInspec3; }
			set { _qcInspec3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspecId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? QcInspecId4
		{
			get { return _qcInspecId4; }
			set { _qcInspecId4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcInspec4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string QcInspec4
		{
			get { return _qcInspec4; }
			set { _qcInspec4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("reasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ReasonId
		{
			get { return _reasonId; }
			set { _reasonId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("reason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Reason
		{
			get { return _reason; }
			set { _reason = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("cutId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CutId
		{
			get { return _cutId; }
			set { _cutId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("cutNum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CutNum
		{
			get { return _cutNum; }
			set { _cutNum = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("oldLoadId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string OldLoadId
		{
			get { return _oldLoadId; }
			set { _oldLoadId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LocatorPlant
		{
			get { return _locatorPlant; }
			set { _locatorPlant = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LocatorLot
		{
			get { return _locatorLot; }
			set { _locatorLot = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Locator1
		{
			get { return _locator1; }
			set { _locator1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Locator2
		{
			get { return _locator2; }
			set { _locator2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Locator3
		{
			get { return _locator3; }
			set { _locator3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Locator4
		{
			get { return _locator4; }
			set { _locator4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("supervisor2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Supervisor2Id
		{
			get { return _supervisor2Id; }
			set { _supervisor2Id = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("supervisor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Supervisor2
		{
			get { return _supervisor2; }
			set { _supervisor2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("foreman2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Foreman2
		{
			get { return _foreman2; }
			set { _foreman2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("foreman2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Foreman2Id
		{
			get { return _foreman2Id; }
			set { _foreman2Id = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pieceStrippedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? PieceStrippedOkay
		{
			get { return _pieceStrippedOkay; }
			set { _pieceStrippedOkay = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("repairSummary", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RepairSummary
		{
			get { return _repairSummary; }
			set { _repairSummary = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("repairAccess", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RepairAccess
		{
			get { return _repairAccess; }
			set { _repairAccess = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("repairStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string RepairStatus
		{
			get { return _repairStatus; }
			set { _repairStatus = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("yardWorkCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? YardWorkCompleted
		{
			get { return _yardWorkCompleted; }
			set { _yardWorkCompleted = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("yardWorkInspected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? YardWorkInspected
		{
			get { return _yardWorkInspected; }
			set { _yardWorkInspected = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("yardWorkCompletionDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? YardWorkCompletionDate
		{
			get { return _yardWorkCompletionDate; }
			set { _yardWorkCompletionDate = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("stWParentComponent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StWParentComponent
		{
			get { return _stWParentComponent; }
			set { _stWParentComponent = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("stWComponent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StWComponent
		{
			get { return _stWComponent; }
			set { _stWComponent = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("stWConfiguration", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StWConfiguration
		{
			get { return _stWConfiguration; }
			set { _stWConfiguration = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("designControlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DesignControlNumber
		{
			get { return _designControlNumber; }
			set { _designControlNumber = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("estimatedManHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? EstimatedManHours
		{
			get { return _estimatedManHours; }
			set { _estimatedManHours = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("actualManHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? ActualManHours
		{
			get { return _actualManHours; }
			set { _actualManHours = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("loadedOk", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool LoadedOk
		{
			get { return _loadedOk; }
			set { _loadedOk = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("measureFlag2", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool MeasureFlag2
		{
			get { return _measureFlag2; }
			set { _measureFlag2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("prePourConcreteDataNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool PrePourConcreteDataNotificationStatus
		{
			get { return _prePourConcreteDataNotificationStatus; }
			set { _prePourConcreteDataNotificationStatus = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("prePourQCCompleteNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool PrePourQCCompleteNotificationStatus
		{
			get { return _prePourQCCompleteNotificationStatus; }
			set { _prePourQCCompleteNotificationStatus = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pourQCTensionCheckStartedNotificationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool PourQCTensionCheckStartedNotificationStatus
		{
			get { return _pourQCTensionCheckStartedNotificationStatus; }
			set { _pourQCTensionCheckStartedNotificationStatus = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("extraFlag1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? ExtraFlag1
		{
			get { return _extraFlag1; }
			set { _extraFlag1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("extraFlag2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? ExtraFlag2
		{
			get { return _extraFlag2; }
			set { _extraFlag2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("extraFlag3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? ExtraFlag3
		{
			get { return _extraFlag3; }
			set { _extraFlag3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("extraFlag4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? ExtraFlag4
		{
			get { return _extraFlag4; }
			set { _extraFlag4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("extraFlag5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? ExtraFlag5
		{
			get { return _extraFlag5; }
			set { _extraFlag5 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField1
		{
			get { return _userCField1; }
			set { _userCField1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField2
		{
			get { return _userCField2; }
			set { _userCField2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField3
		{
			get { return _userCField3; }
			set { _userCField3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField4
		{
			get { return _userCField4; }
			set { _userCField4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField5
		{
			get { return _userCField5; }
			set { _userCField5 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField6
		{
			get { return _userCField6; }
			set { _userCField6 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField7
		{
			get { return _userCField7; }
			set { _userCField7 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField8
		{
			get { return _userCField8; }
			set { _userCField8 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField9
		{
			get { return _userCField9; }
			set { _userCField9 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UserCField10
		{
			get { return _userCField10; }
			set { _userCField10 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField1
		{
			get { return _userBitField1; }
			set { _userBitField1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField2
		{
			get { return _userBitField2; }
			set { _userBitField2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField3
		{
			get { return _userBitField3; }
			set { _userBitField3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField4
		{
			get { return _userBitField4; }
			set { _userBitField4 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? UserBitField5
		{
			get { return _userBitField5; }
			set { _userBitField5 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField1
		{
			get { return _userDblField1; }
			set { _userDblField1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField2
		{
			get { return _userDblField2; }
			set { _userDblField2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UserDblField3
		{
			get { return _userDblField3; }
			set { _userDblField3 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField1
		{
			get { return _userIField1; }
			set { _userIField1 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? UserIField2
		{
			get { return _userIField2; }
			set { _userIField2 = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("validateMarkReqdPcs", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ValidateMarkReqdPcs
		{
			get { return _validateMarkReqdPcs; }
			set { _validateMarkReqdPcs = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? CreationTime
		{
			get { return _creationTime; }
			set { _creationTime = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? LastModificationTime
		{
			get { return _lastModificationTime; }
			set { _lastModificationTime = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("manStatusChangedFromMadeNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ManStatusChangedFromMadeNotify
		{
			get { return _manStatusChangedFromMadeNotify; }
			set { _manStatusChangedFromMadeNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("manStatusChangedFromRejectedToScrappedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ManStatusChangedFromRejectedToScrappedNotify
		{
			get { return _manStatusChangedFromRejectedToScrappedNotify; }
			set { _manStatusChangedFromRejectedToScrappedNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("ywCompletedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long YwCompletedNotify
		{
			get { return _ywCompletedNotify; }
			set { _ywCompletedNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long QcStatusUpdatedNotify
		{
			get { return _qcStatusUpdatedNotify; }
			set { _qcStatusUpdatedNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedFromGreenNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long QcStatusUpdatedFromGreenNotify
		{
			get { return _qcStatusUpdatedFromGreenNotify; }
			set { _qcStatusUpdatedFromGreenNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedToGreenFromYellowNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long QcStatusUpdatedToGreenFromYellowNotify
		{
			get { return _qcStatusUpdatedToGreenFromYellowNotify; }
			set { _qcStatusUpdatedToGreenFromYellowNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("pieceMarkNoChangeNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PieceMarkNoChangeNotify
		{
			get { return _pieceMarkNoChangeNotify; }
			set { _pieceMarkNoChangeNotify = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? DeleterUserId
		{
			get { return _deleterUserId; }
			set { _deleterUserId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.DateTimeOffset? DeletionTime
		{
			get { return _deletionTime; }
			set { _deletionTime = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public global::System.Guid BinaryObjectId
		{
			get { return _binaryObjectId; }
			set { _binaryObjectId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BinaryObjectDescription
		{
			get { return _binaryObjectDescription; }
			set { _binaryObjectDescription = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string SheetName
		{
			get { return _sheetName; }
			set { _sheetName = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Sheets
		{
			get { return _sheets; }
			set { _sheets = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Headers
		{
			get { return _headers; }
			set { _headers = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout
		{
			get { return _colLayout; }
			set { _colLayout = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public PTNAVCustomFormRowsDto ImportCustomForm
		{
			get { return _importCustomForm; }
			set { _importCustomForm = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Exception
		{
			get { return _exception; }
			set { _exception = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> ImportedColumns
		{
			get { return _importedColumns; }
			set { _importedColumns = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId
		{
			get { return _tenantId; }
			set { _tenantId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea
		{
			get { return _programArea; }
			set { _programArea = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged
		{
			get { return _lastChanged; }
			set { _lastChanged = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Errors
		{
			get { return _errors; }
			set { _errors = value; }
		}
	
		[Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPTSqlError
		{
			get { return _isPTSqlError; }
			set { _isPTSqlError = value; }
		}
	
		public PTImportManufacturingPieceListDto()
		{
		}
	}
}
