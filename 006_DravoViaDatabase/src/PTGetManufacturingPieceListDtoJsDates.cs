namespace DravoVia.Database {
    
    #nullable enable
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetManufacturingPieceListDtoJsDates {
        
        private long markId;
        private string? markNumber;
        private double? concreteLength;
        private double? concreteWidth;
        private string? strConcreteLength;
        private string? strConcreteWidth;
        private long jobProductMasterId;
        private long productMasterId;
        private string? productCode;
        private long ptJobId;
        private string? jobNo;
        private long plantId;
        private string? plant;
        private long? manufacturingStatusId;
        private string? manufacturingStatus;
        private string? manufacturingStatusDesc;
        private long? qcStatusId;
        private string? qcStatus;
        private string? qcStatusDesc;
        private string? qcColor;
        private string? qcTextColor;
        private int? bedPosition;
        private string? cutNum;
        private long? pourId;
        private string? wo;
        private int pourNo;
        private long? bedId;
        private long pourTypeId;
        private string? bedNo;
        private string? strandPattern;
        private string? controlNo;
        private long? erectionPieceListId;
        private double? pieceNo;
        private double? loadNo;
        private System.DateTimeOffset? loadDate;
        private int? isFrozen;
        private long? loadPaymentId;
        private System.DateTimeOffset? shipDate;
        private System.DateTimeOffset? plannedDate;
        private System.DateTimeOffset? actualPourDate;
        private System.DateTimeOffset? stripDate;
        private System.DateTimeOffset? stackDate;
        private System.DateTimeOffset? actualErectionSetDate;
        private string? firstPassYield;
        private bool? pieceDeliveredOnTime;
        private bool? pieceStackedOkay;
        private long? supervisorId;
        private string? supervisor;
        private string? supervisorDesc;
        private long? foremanId;
        private string? foreman;
        private string? foremanDesc;
        private string? electronicTagID;
        private string? comment;
        private string? pourComment;
        private long? qcInspecId1;
        private string? inspector1;
        private string? inspector1Desc;
        private long? qcInspecId2;
        private string? inspector2;
        private string? inspector2Desc;
        private long? qcInspecId3;
        private string? inspector3;
        private string? inspector3Desc;
        private long? qcInspecId4;
        private string? inspector4;
        private string? inspector4Desc;
        private long? reasonId;
        private string? reason;
        private string? reasonDesc;
        private long? cutId;
        private long? oldLoadId;
        private string? locatorPlant;
        private long? locatorPlantId;
        private string? locatorLot;
        private long? locatorLotId;
        private string? locator1;
        private long? locator1Id;
        private string? locator2;
        private long? locator2Id;
        private string? locator3;
        private long? locator3Id;
        private string? locator4;
        private long? locator4Id;
        private long? supervisor2Id;
        private string? supervisor2;
        private string? supervisor2Desc;
        private long? foreman2Id;
        private string? foreman2;
        private string? foreman2Desc;
        private bool? pieceStrippedOkay;
        private string? repairSummary;
        private string? repairAccess;
        private string? repairStatus;
        private long? repairStatusId;
        private bool? yardWorkCompleted;
        private bool? yardWorkInspected;
        private System.DateTimeOffset? yardWorkCompletionDate;
        private string? stWParentComponent;
        private string? stWComponent;
        private string? stWConfiguration;
        private string? designControlNumber;
        private double? estimatedManHours;
        private double? actualManHours;
        private bool loadedOk;
        private bool measureFlag2;
        private bool prePourConcreteDataNotificationStatus;
        private bool prePourQCCompleteNotificationStatus;
        private bool pourQCTensionCheckStartedNotificationStatus;
        private long? stripLocationId;
        private string? stripLocation;
        private bool? strippedToTrailer;
        private bool? extraFlag1;
        private bool? extraFlag2;
        private bool? extraFlag3;
        private bool? extraFlag4;
        private bool? extraFlag5;
        private string? userCField1;
        private string? userCField2;
        private string? userCField3;
        private string? userCField4;
        private string? userCField5;
        private string? userCField6;
        private string? userCField7;
        private string? userCField8;
        private string? userCField9;
        private string? userCField10;
        private bool? userBitField1;
        private bool? userBitField2;
        private bool? userBitField3;
        private bool? userBitField4;
        private bool? userBitField5;
        private double? userDblField1;
        private double? userDblField2;
        private double? userDblField3;
        private int? userIField1;
        private int? userIField2;
        private bool validateMarkReqdPcs;
        private System.Guid? guid;
        private System.Guid? pourGUID;
        private System.Guid? markGUID;
        private System.Guid? pieceGUID;
        private System.Guid? manufacturingStatusGUID;
        private System.Guid? qcStatusGUID;
        private System.Guid? supervisorGUID;
        private System.Guid? foremanGUID;
        private System.Guid? qcInspecGUID1;
        private System.Guid? qcInspecGUID2;
        private System.Guid? qcInspecGUID3;
        private System.Guid? qcInspecGUID4;
        private System.Guid? reasonGUID;
        private System.Guid? cutGUID;
        private System.Guid? oldLoadGUID;
        private System.Guid? supervisor2GUID;
        private System.Guid? foreman2GUID;
        private long manStatusChangedFromMadeNotify;
        private long manStatusChangedFromRejectedToScrappedNotify;
        private long ywCompletedNotify;
        private long qcStatusUpdatedNotify;
        private long qcStatusUpdatedFromGreenNotify;
        private long qcStatusUpdatedToGreenFromYellowNotify;
        private long pieceMarkNoChangeNotify;
        private bool hasAudits;
        private string? creatorUser;
        private string? lastModifierUser;
        private System.DateTimeOffset creationTime;
        private long? creatorUserId;
        private string? creatorUserName;
        private System.DateTimeOffset? lastModificationTime;
        private long? lastModifierUserId;
        private string? lastModifierUserName;
        private long? deleterUserId;
        private string? deleterUserName;
        private System.DateTimeOffset? deletionTime;
        private long createEditUserId;
        private string? programArea;
        private System.Collections.Generic.ICollection<string>? errors;
        private bool isPTSqlError;
        private int tenantId;
        private bool isDeleted;
        private long userId;
        private long lastChanged;
        private long id;
        
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId {
            get {
                return this.markId;
            }
            set {
                this.markId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MarkNumber {
            get {
                return this.markNumber;
            }
            set {
                this.markNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("concreteLength", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ConcreteLength {
            get {
                return this.concreteLength;
            }
            set {
                this.concreteLength = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("concreteWidth", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ConcreteWidth {
            get {
                return this.concreteWidth;
            }
            set {
                this.concreteWidth = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("strConcreteLength", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StrConcreteLength {
            get {
                return this.strConcreteLength;
            }
            set {
                this.strConcreteLength = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("strConcreteWidth", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StrConcreteWidth {
            get {
                return this.strConcreteWidth;
            }
            set {
                this.strConcreteWidth = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductMasterId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductMasterId {
            get {
                return this.jobProductMasterId;
            }
            set {
                this.jobProductMasterId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productMasterId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ProductMasterId {
            get {
                return this.productMasterId;
            }
            set {
                this.productMasterId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productCode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode {
            get {
                return this.productCode;
            }
            set {
                this.productCode = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ptJobId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PtJobId {
            get {
                return this.ptJobId;
            }
            set {
                this.ptJobId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNo {
            get {
                return this.jobNo;
            }
            set {
                this.jobNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId {
            get {
                return this.plantId;
            }
            set {
                this.plantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plant", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Plant {
            get {
                return this.plant;
            }
            set {
                this.plant = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingStatusId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingStatusId {
            get {
                return this.manufacturingStatusId;
            }
            set {
                this.manufacturingStatusId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingStatus {
            get {
                return this.manufacturingStatus;
            }
            set {
                this.manufacturingStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingStatusDesc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingStatusDesc {
            get {
                return this.manufacturingStatusDesc;
            }
            set {
                this.manufacturingStatusDesc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcStatusId {
            get {
                return this.qcStatusId;
            }
            set {
                this.qcStatusId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcStatus {
            get {
                return this.qcStatus;
            }
            set {
                this.qcStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusDesc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcStatusDesc {
            get {
                return this.qcStatusDesc;
            }
            set {
                this.qcStatusDesc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcColor", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcColor {
            get {
                return this.qcColor;
            }
            set {
                this.qcColor = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcTextColor", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcTextColor {
            get {
                return this.qcTextColor;
            }
            set {
                this.qcTextColor = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("bedPosition", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? BedPosition {
            get {
                return this.bedPosition;
            }
            set {
                this.bedPosition = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cutNum", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CutNum {
            get {
                return this.cutNum;
            }
            set {
                this.cutNum = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourId {
            get {
                return this.pourId;
            }
            set {
                this.pourId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("wo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Wo {
            get {
                return this.wo;
            }
            set {
                this.wo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourNo", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNo {
            get {
                return this.pourNo;
            }
            set {
                this.pourNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("bedId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BedId {
            get {
                return this.bedId;
            }
            set {
                this.bedId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourTypeId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourTypeId {
            get {
                return this.pourTypeId;
            }
            set {
                this.pourTypeId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("bedNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BedNo {
            get {
                return this.bedNo;
            }
            set {
                this.bedNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("strandPattern", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StrandPattern {
            get {
                return this.strandPattern;
            }
            set {
                this.strandPattern = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("controlNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo {
            get {
                return this.controlNo;
            }
            set {
                this.controlNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("erectionPieceListId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ErectionPieceListId {
            get {
                return this.erectionPieceListId;
            }
            set {
                this.erectionPieceListId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PieceNo {
            get {
                return this.pieceNo;
            }
            set {
                this.pieceNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo {
            get {
                return this.loadNo;
            }
            set {
                this.loadNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LoadDate {
            get {
                return this.loadDate;
            }
            set {
                this.loadDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isFrozen", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? IsFrozen {
            get {
                return this.isFrozen;
            }
            set {
                this.isFrozen = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadPaymentId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LoadPaymentId {
            get {
                return this.loadPaymentId;
            }
            set {
                this.loadPaymentId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("shipDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipDate {
            get {
                return this.shipDate;
            }
            set {
                this.shipDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plannedDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlannedDate {
            get {
                return this.plannedDate;
            }
            set {
                this.plannedDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("actualPourDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualPourDate {
            get {
                return this.actualPourDate;
            }
            set {
                this.actualPourDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stripDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StripDate {
            get {
                return this.stripDate;
            }
            set {
                this.stripDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stackDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StackDate {
            get {
                return this.stackDate;
            }
            set {
                this.stackDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("actualErectionSetDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionSetDate {
            get {
                return this.actualErectionSetDate;
            }
            set {
                this.actualErectionSetDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("firstPassYield", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FirstPassYield {
            get {
                return this.firstPassYield;
            }
            set {
                this.firstPassYield = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceDeliveredOnTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceDeliveredOnTime {
            get {
                return this.pieceDeliveredOnTime;
            }
            set {
                this.pieceDeliveredOnTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceStackedOkay", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceStackedOkay {
            get {
                return this.pieceStackedOkay;
            }
            set {
                this.pieceStackedOkay = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisorId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SupervisorId {
            get {
                return this.supervisorId;
            }
            set {
                this.supervisorId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisor", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor {
            get {
                return this.supervisor;
            }
            set {
                this.supervisor = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisorDesc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SupervisorDesc {
            get {
                return this.supervisorDesc;
            }
            set {
                this.supervisorDesc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foremanId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ForemanId {
            get {
                return this.foremanId;
            }
            set {
                this.foremanId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foreman", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman {
            get {
                return this.foreman;
            }
            set {
                this.foreman = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foremanDesc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ForemanDesc {
            get {
                return this.foremanDesc;
            }
            set {
                this.foremanDesc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("electronicTagID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ElectronicTagID {
            get {
                return this.electronicTagID;
            }
            set {
                this.electronicTagID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Comment {
            get {
                return this.comment;
            }
            set {
                this.comment = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourComment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PourComment {
            get {
                return this.pourComment;
            }
            set {
                this.pourComment = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecId1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId1 {
            get {
                return this.qcInspecId1;
            }
            set {
                this.qcInspecId1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector1 {
            get {
                return this.inspector1;
            }
            set {
                this.inspector1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector1Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector1Desc {
            get {
                return this.inspector1Desc;
            }
            set {
                this.inspector1Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecId2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId2 {
            get {
                return this.qcInspecId2;
            }
            set {
                this.qcInspecId2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector2 {
            get {
                return this.inspector2;
            }
            set {
                this.inspector2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector2Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector2Desc {
            get {
                return this.inspector2Desc;
            }
            set {
                this.inspector2Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecId3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId3 {
            get {
                return this.qcInspecId3;
            }
            set {
                this.qcInspecId3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector3 {
            get {
                return this.inspector3;
            }
            set {
                this.inspector3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector3Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector3Desc {
            get {
                return this.inspector3Desc;
            }
            set {
                this.inspector3Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecId4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspecId4 {
            get {
                return this.qcInspecId4;
            }
            set {
                this.qcInspecId4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector4 {
            get {
                return this.inspector4;
            }
            set {
                this.inspector4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("inspector4Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Inspector4Desc {
            get {
                return this.inspector4Desc;
            }
            set {
                this.inspector4Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("reasonId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ReasonId {
            get {
                return this.reasonId;
            }
            set {
                this.reasonId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("reason", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Reason {
            get {
                return this.reason;
            }
            set {
                this.reason = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("reasonDesc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ReasonDesc {
            get {
                return this.reasonDesc;
            }
            set {
                this.reasonDesc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cutId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CutId {
            get {
                return this.cutId;
            }
            set {
                this.cutId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("oldLoadId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OldLoadId {
            get {
                return this.oldLoadId;
            }
            set {
                this.oldLoadId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locatorPlant", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorPlant {
            get {
                return this.locatorPlant;
            }
            set {
                this.locatorPlant = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locatorPlantId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocatorPlantId {
            get {
                return this.locatorPlantId;
            }
            set {
                this.locatorPlantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locatorLot", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorLot {
            get {
                return this.locatorLot;
            }
            set {
                this.locatorLot = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locatorLotId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocatorLotId {
            get {
                return this.locatorLotId;
            }
            set {
                this.locatorLotId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator1 {
            get {
                return this.locator1;
            }
            set {
                this.locator1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator1Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator1Id {
            get {
                return this.locator1Id;
            }
            set {
                this.locator1Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator2 {
            get {
                return this.locator2;
            }
            set {
                this.locator2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator2Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator2Id {
            get {
                return this.locator2Id;
            }
            set {
                this.locator2Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator3 {
            get {
                return this.locator3;
            }
            set {
                this.locator3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator3Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator3Id {
            get {
                return this.locator3Id;
            }
            set {
                this.locator3Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator4 {
            get {
                return this.locator4;
            }
            set {
                this.locator4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locator4Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Locator4Id {
            get {
                return this.locator4Id;
            }
            set {
                this.locator4Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisor2Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Supervisor2Id {
            get {
                return this.supervisor2Id;
            }
            set {
                this.supervisor2Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisor2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor2 {
            get {
                return this.supervisor2;
            }
            set {
                this.supervisor2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisor2Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Supervisor2Desc {
            get {
                return this.supervisor2Desc;
            }
            set {
                this.supervisor2Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foreman2Id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Foreman2Id {
            get {
                return this.foreman2Id;
            }
            set {
                this.foreman2Id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foreman2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman2 {
            get {
                return this.foreman2;
            }
            set {
                this.foreman2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foreman2Desc", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Foreman2Desc {
            get {
                return this.foreman2Desc;
            }
            set {
                this.foreman2Desc = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceStrippedOkay", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? PieceStrippedOkay {
            get {
                return this.pieceStrippedOkay;
            }
            set {
                this.pieceStrippedOkay = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("repairSummary", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairSummary {
            get {
                return this.repairSummary;
            }
            set {
                this.repairSummary = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("repairAccess", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairAccess {
            get {
                return this.repairAccess;
            }
            set {
                this.repairAccess = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("repairStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairStatus {
            get {
                return this.repairStatus;
            }
            set {
                this.repairStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("repairStatusId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RepairStatusId {
            get {
                return this.repairStatusId;
            }
            set {
                this.repairStatusId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("yardWorkCompleted", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkCompleted {
            get {
                return this.yardWorkCompleted;
            }
            set {
                this.yardWorkCompleted = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("yardWorkInspected", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkInspected {
            get {
                return this.yardWorkInspected;
            }
            set {
                this.yardWorkInspected = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("yardWorkCompletionDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? YardWorkCompletionDate {
            get {
                return this.yardWorkCompletionDate;
            }
            set {
                this.yardWorkCompletionDate = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stWParentComponent", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWParentComponent {
            get {
                return this.stWParentComponent;
            }
            set {
                this.stWParentComponent = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stWComponent", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWComponent {
            get {
                return this.stWComponent;
            }
            set {
                this.stWComponent = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stWConfiguration", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StWConfiguration {
            get {
                return this.stWConfiguration;
            }
            set {
                this.stWConfiguration = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("designControlNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DesignControlNumber {
            get {
                return this.designControlNumber;
            }
            set {
                this.designControlNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("estimatedManHours", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? EstimatedManHours {
            get {
                return this.estimatedManHours;
            }
            set {
                this.estimatedManHours = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("actualManHours", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ActualManHours {
            get {
                return this.actualManHours;
            }
            set {
                this.actualManHours = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadedOk", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool LoadedOk {
            get {
                return this.loadedOk;
            }
            set {
                this.loadedOk = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("measureFlag2", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool MeasureFlag2 {
            get {
                return this.measureFlag2;
            }
            set {
                this.measureFlag2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourConcreteDataNotificationStatus", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourConcreteDataNotificationStatus {
            get {
                return this.prePourConcreteDataNotificationStatus;
            }
            set {
                this.prePourConcreteDataNotificationStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourQCCompleteNotificationStatus", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourQCCompleteNotificationStatus {
            get {
                return this.prePourQCCompleteNotificationStatus;
            }
            set {
                this.prePourQCCompleteNotificationStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourQCTensionCheckStartedNotificationStatus", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PourQCTensionCheckStartedNotificationStatus {
            get {
                return this.pourQCTensionCheckStartedNotificationStatus;
            }
            set {
                this.pourQCTensionCheckStartedNotificationStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stripLocationId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? StripLocationId {
            get {
                return this.stripLocationId;
            }
            set {
                this.stripLocationId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stripLocation", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? StripLocation {
            get {
                return this.stripLocation;
            }
            set {
                this.stripLocation = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("strippedToTrailer", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? StrippedToTrailer {
            get {
                return this.strippedToTrailer;
            }
            set {
                this.strippedToTrailer = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("extraFlag1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag1 {
            get {
                return this.extraFlag1;
            }
            set {
                this.extraFlag1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("extraFlag2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag2 {
            get {
                return this.extraFlag2;
            }
            set {
                this.extraFlag2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("extraFlag3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag3 {
            get {
                return this.extraFlag3;
            }
            set {
                this.extraFlag3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("extraFlag4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag4 {
            get {
                return this.extraFlag4;
            }
            set {
                this.extraFlag4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("extraFlag5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ExtraFlag5 {
            get {
                return this.extraFlag5;
            }
            set {
                this.extraFlag5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField1 {
            get {
                return this.userCField1;
            }
            set {
                this.userCField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField2 {
            get {
                return this.userCField2;
            }
            set {
                this.userCField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField3 {
            get {
                return this.userCField3;
            }
            set {
                this.userCField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField4 {
            get {
                return this.userCField4;
            }
            set {
                this.userCField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField5 {
            get {
                return this.userCField5;
            }
            set {
                this.userCField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField6", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField6 {
            get {
                return this.userCField6;
            }
            set {
                this.userCField6 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField7", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField7 {
            get {
                return this.userCField7;
            }
            set {
                this.userCField7 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField8", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField8 {
            get {
                return this.userCField8;
            }
            set {
                this.userCField8 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField9", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField9 {
            get {
                return this.userCField9;
            }
            set {
                this.userCField9 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField10", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField10 {
            get {
                return this.userCField10;
            }
            set {
                this.userCField10 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 {
            get {
                return this.userBitField1;
            }
            set {
                this.userBitField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2 {
            get {
                return this.userBitField2;
            }
            set {
                this.userBitField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 {
            get {
                return this.userBitField3;
            }
            set {
                this.userBitField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField4 {
            get {
                return this.userBitField4;
            }
            set {
                this.userBitField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField5 {
            get {
                return this.userBitField5;
            }
            set {
                this.userBitField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 {
            get {
                return this.userDblField1;
            }
            set {
                this.userDblField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 {
            get {
                return this.userDblField2;
            }
            set {
                this.userDblField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 {
            get {
                return this.userDblField3;
            }
            set {
                this.userDblField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 {
            get {
                return this.userIField1;
            }
            set {
                this.userIField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 {
            get {
                return this.userIField2;
            }
            set {
                this.userIField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("validateMarkReqdPcs", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ValidateMarkReqdPcs {
            get {
                return this.validateMarkReqdPcs;
            }
            set {
                this.validateMarkReqdPcs = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("guid", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Guid {
            get {
                return this.guid;
            }
            set {
                this.guid = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PourGUID {
            get {
                return this.pourGUID;
            }
            set {
                this.pourGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? MarkGUID {
            get {
                return this.markGUID;
            }
            set {
                this.markGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PieceGUID {
            get {
                return this.pieceGUID;
            }
            set {
                this.pieceGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingStatusGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ManufacturingStatusGUID {
            get {
                return this.manufacturingStatusGUID;
            }
            set {
                this.manufacturingStatusGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcStatusGUID {
            get {
                return this.qcStatusGUID;
            }
            set {
                this.qcStatusGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supervisorGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? SupervisorGUID {
            get {
                return this.supervisorGUID;
            }
            set {
                this.supervisorGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foremanGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ForemanGUID {
            get {
                return this.foremanGUID;
            }
            set {
                this.foremanGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecGUID1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID1 {
            get {
                return this.qcInspecGUID1;
            }
            set {
                this.qcInspecGUID1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecGUID2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID2 {
            get {
                return this.qcInspecGUID2;
            }
            set {
                this.qcInspecGUID2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecGUID3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID3 {
            get {
                return this.qcInspecGUID3;
            }
            set {
                this.qcInspecGUID3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspecGUID4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? QcInspecGUID4 {
            get {
                return this.qcInspecGUID4;
            }
            set {
                this.qcInspecGUID4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("reasonGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ReasonGUID {
            get {
                return this.reasonGUID;
            }
            set {
                this.reasonGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cutGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? CutGUID {
            get {
                return this.cutGUID;
            }
            set {
                this.cutGUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("oldLoadGUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? OldLoadGUID {
            get {
                return this.oldLoadGUID;
            }
            set {
                this.oldLoadGUID = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("supervisor2GUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Supervisor2GUID {
            get {
                return this.supervisor2GUID;
            }
            set {
                this.supervisor2GUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("foreman2GUID", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Foreman2GUID {
            get {
                return this.foreman2GUID;
            }
            set {
                this.foreman2GUID = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manStatusChangedFromMadeNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManStatusChangedFromMadeNotify {
            get {
                return this.manStatusChangedFromMadeNotify;
            }
            set {
                this.manStatusChangedFromMadeNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manStatusChangedFromRejectedToScrappedNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManStatusChangedFromRejectedToScrappedNotify {
            get {
                return this.manStatusChangedFromRejectedToScrappedNotify;
            }
            set {
                this.manStatusChangedFromRejectedToScrappedNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ywCompletedNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long YwCompletedNotify {
            get {
                return this.ywCompletedNotify;
            }
            set {
                this.ywCompletedNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedNotify {
            get {
                return this.qcStatusUpdatedNotify;
            }
            set {
                this.qcStatusUpdatedNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedFromGreenNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedFromGreenNotify {
            get {
                return this.qcStatusUpdatedFromGreenNotify;
            }
            set {
                this.qcStatusUpdatedFromGreenNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStatusUpdatedToGreenFromYellowNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedToGreenFromYellowNotify {
            get {
                return this.qcStatusUpdatedToGreenFromYellowNotify;
            }
            set {
                this.qcStatusUpdatedToGreenFromYellowNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceMarkNoChangeNotify", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PieceMarkNoChangeNotify {
            get {
                return this.pieceMarkNoChangeNotify;
            }
            set {
                this.pieceMarkNoChangeNotify = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasAudits", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasAudits {
            get {
                return this.hasAudits;
            }
            set {
                this.hasAudits = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CreatorUser {
            get {
                return this.creatorUser;
            }
            set {
                this.creatorUser = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LastModifierUser {
            get {
                return this.lastModifierUser;
            }
            set {
                this.lastModifierUser = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime {
            get {
                return this.creationTime;
            }
            set {
                this.creationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId {
            get {
                return this.creatorUserId;
            }
            set {
                this.creatorUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CreatorUserName {
            get {
                return this.creatorUserName;
            }
            set {
                this.creatorUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime {
            get {
                return this.lastModificationTime;
            }
            set {
                this.lastModificationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId {
            get {
                return this.lastModifierUserId;
            }
            set {
                this.lastModifierUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LastModifierUserName {
            get {
                return this.lastModifierUserName;
            }
            set {
                this.lastModifierUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId {
            get {
                return this.deleterUserId;
            }
            set {
                this.deleterUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DeleterUserName {
            get {
                return this.deleterUserName;
            }
            set {
                this.deleterUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime {
            get {
                return this.deletionTime;
            }
            set {
                this.deletionTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("createEditUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreateEditUserId {
            get {
                return this.createEditUserId;
            }
            set {
                this.createEditUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProgramArea {
            get {
                return this.programArea;
            }
            set {
                this.programArea = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors {
            get {
                return this.errors;
            }
            set {
                this.errors = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return this.isPTSqlError;
            }
            set {
                this.isPTSqlError = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this.tenantId;
            }
            set {
                this.tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return this.isDeleted;
            }
            set {
                this.isDeleted = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return this.userId;
            }
            set {
                this.userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return this.lastChanged;
            }
            set {
                this.lastChanged = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
    }
}
