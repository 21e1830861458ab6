
namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTLoadDto
    {
        [Newtonsoft.Json.JsonProperty("plantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlantName { get; set; }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [Newtonsoft.Json.JsonProperty("erectionPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ErectionPieceId { get; set; }

        [Newtonsoft.Json.JsonProperty("manufacturingPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingPieceId { get; set; }

        [Newtonsoft.Json.JsonProperty("shipByDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipByDate { get; set; }

        [Newtonsoft.Json.JsonProperty("shipNotes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipNotes { get; set; }

        [Newtonsoft.Json.JsonProperty("scheduledLoadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledLoadDate { get; set; }

        /// <summary>
        /// Piece loadDate and loadTime can be overriden when loadDate, loadTime is expected to match the scheduledLoadDate and scheduledLoadTime of the magnet.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("overrideScheduledLoadTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OverrideScheduledLoadTime { get; set; }

        [Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceZone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceZone { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("loadNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("actualLoadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualLoadDate { get; set; }

        [Newtonsoft.Json.JsonProperty("craneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CraneId { get; set; }

        [Newtonsoft.Json.JsonProperty("craneName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CraneName { get; set; }

        [Newtonsoft.Json.JsonProperty("craneDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CraneDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("gantryCraneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? GantryCraneId { get; set; }

        [Newtonsoft.Json.JsonProperty("gantryCrane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GantryCrane { get; set; }

        [Newtonsoft.Json.JsonProperty("loadingOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadingOrder { get; set; }

        [Newtonsoft.Json.JsonProperty("miscItemActivityId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MiscItemActivityId { get; set; }

        [Newtonsoft.Json.JsonProperty("miscItemActivityName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiscItemActivityName { get; set; }

        [Newtonsoft.Json.JsonProperty("miscItemActivityDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiscItemActivityDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("loadingHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadingHours { get; set; }

        [Newtonsoft.Json.JsonProperty("loadingBudget", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadingBudget { get; set; }

        [Newtonsoft.Json.JsonProperty("loadingCrew", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? LoadingCrew { get; set; }

        [Newtonsoft.Json.JsonProperty("gantryCraneUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? GantryCraneUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("gantryCraneUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GantryCraneUserName { get; set; }

        /// <summary>
        /// Flag used to indcate the piece was not loaded as scheduled.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("missed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Missed { get; set; }

        [Newtonsoft.Json.JsonProperty("missedComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MissedComment { get; set; }

        [Newtonsoft.Json.JsonProperty("missedReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MissedReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("missedReasonName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MissedReasonName { get; set; }

        [Newtonsoft.Json.JsonProperty("missedReasonDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MissedReasonDescription { get; set; }

        /// <summary>
        /// Flag used to indcate the piece may have missed the schedule, but was loaded.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("late", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Late { get; set; }

        [Newtonsoft.Json.JsonProperty("lateComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LateComment { get; set; }

        [Newtonsoft.Json.JsonProperty("lateReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LateReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("lateReasonName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LateReasonName { get; set; }

        [Newtonsoft.Json.JsonProperty("lateReasonDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LateReasonDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }

        /// <summary>
        /// Flag used to indierate the Load Pro has been deleted or the piece has been loaded
        /// </summary>
        [Newtonsoft.Json.JsonProperty("completed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Completed { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDateField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField1 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDateField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField2 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDateField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField3 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; }

        /// <summary>
        /// Free form user entered information.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; }

        /// <summary>
        /// Date magnet was load
        /// </summary>
        [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LoadDate { get; set; }

        /// <summary>
        /// Date piece is scheduled to be set in the structure.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("scheduledSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledSetDate { get; set; }

        [Newtonsoft.Json.JsonProperty("erectionComments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ErectionComments { get; set; }

        [Newtonsoft.Json.JsonProperty("assignedTrailer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AssignedTrailer { get; set; }

        [Newtonsoft.Json.JsonProperty("trailerNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TrailerNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("pourNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int BedPosition { get; set; }

        [Newtonsoft.Json.JsonProperty("handlingDrawing", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HandlingDrawing { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorLot { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorLane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorLane { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorDir", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorDir { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorStation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorStation { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocatorPosition { get; set; }

        /// <summary>
        /// Piece storage location.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stackLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StackLocation { get; set; }

        /// <summary>
        /// Piece Quality Control Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcStatusId { get; set; }

        /// <summary>
        /// Piece Quality Control Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcStatus { get; set; }

        /// <summary>
        /// Piece Quality Control Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qcStatusColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcStatusColor { get; set; }

        /// <summary>
        /// Piece Quality Control Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qcStatusTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcStatusTextColor { get; set; }

        /// <summary>
        /// Piece Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pieceStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PieceStatusId { get; set; }

        /// <summary>
        /// Piece Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pieceStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatus { get; set; }

        /// <summary>
        /// Piece Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pieceStatusColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatusColor { get; set; }

        /// <summary>
        /// Piece Status information
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pieceStatusTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatusTextColor { get; set; }

        [Newtonsoft.Json.JsonProperty("loadedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadedPieceColor { get; set; }

        [Newtonsoft.Json.JsonProperty("loadedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadedPieceTextColor { get; set; }

        [Newtonsoft.Json.JsonProperty("weight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Weight { get; set; }

        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }

        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("deleterUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeleterUserName { get; set; }

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get; set; }

        [Newtonsoft.Json.JsonProperty("createEditUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreateEditUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
