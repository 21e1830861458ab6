#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603: Possible null reference return"

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListDetailDto
    {
        [Newtonsoft.Json.JsonProperty("selected", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Selected { get; set; }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("manufacturingPieceListId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceListId { get; set; }

        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo { get; set; }

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? BedPosition { get; set; }

        [Newtonsoft.Json.JsonProperty("manufacturingStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("plannedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlannedDate { get; set; }

        [Newtonsoft.Json.JsonProperty("actualPourDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualPourDate { get; set; }

        [Newtonsoft.Json.JsonProperty("manufacturingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("pourNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourId { get; set; }

        [Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BedId { get; set; }

        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Wo { get; set; }

        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BedNo { get; set; }

        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MarkNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceMarkId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PieceMarkId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobProductId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId { get; set; }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode { get; set; }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("finalQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FinalQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("finalQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FinalQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("finalColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FinalColor { get; set; }

        [Newtonsoft.Json.JsonProperty("finalForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FinalForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("finalComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FinalComment { get; set; }

        [Newtonsoft.Json.JsonProperty("finalInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FinalInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("finalInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FinalInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BottomCheckQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BottomCheckQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BottomCheckColor { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BottomCheckForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BottomCheckComment { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BottomCheckInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BottomCheckInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionQCStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? TensionQCStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TensionQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TensionQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TensionColor { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TensionForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TensionComment { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TensionInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TensionInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PrePourQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PrePourQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PrePourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PrePourForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PrePourComment { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PrePourInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PrePourInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPourQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPourQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPourForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPourComment { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPourInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPourInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2QCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPour2QCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2QCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPour2QCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2Color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPour2Color { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2ForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPour2ForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPour2Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2InspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPour2InspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2InspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PostPour2InspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStepQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepQCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStepQCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStepColor { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStepForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStepComment { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStepInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepInspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStepInspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2QCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStep2QCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2QCStatusValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStep2QCStatusValue { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2Color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStep2Color { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2ForeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStep2ForeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStep2Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2InspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStep2InspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2InspecValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OtherStep2InspecValue { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYield { get; set; }

        [Newtonsoft.Json.JsonProperty("eFirstPassYield", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EPTManufacturingFirstPassYield EFirstPassYield { get; set; }

        [Newtonsoft.Json.JsonProperty("engineeringRepairId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineeringRepairId { get; set; }

        [Newtonsoft.Json.JsonProperty("repairNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? RepairNo { get; set; }

        [Newtonsoft.Json.JsonProperty("camberQCValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? CamberQCValue { get; set; }

        [Newtonsoft.Json.JsonProperty("camberQCPourPerCent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? CamberQCPourPerCent { get; set; }

        [Newtonsoft.Json.JsonProperty("camberQCValueStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CamberQCValueStr { get; set; }

        [Newtonsoft.Json.JsonProperty("fabricatorUnits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FabricatorUnits { get; set; }

        [Newtonsoft.Json.JsonProperty("yardWorkCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkCompleted { get; set; }

        [Newtonsoft.Json.JsonProperty("yardWorkInspected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkInspected { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? BottomCheckStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? BottomCheckEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? TensionStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? TensionEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PrePourStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PrePourEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PostPourStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PostPourEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2StartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PostPour2StartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2EndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PostPour2EndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? OtherStepStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? OtherStepEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2StartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? OtherStep2StartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2EndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? OtherStep2EndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspectorChangedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcInspectorChangedNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("qcTensionCheckStartedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcTensionCheckStartedNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourConcreteDataNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PrePourConcreteDataNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("qcPrepourCompleteNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcPrepourCompleteNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("urgentYellowDotNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UrgentYellowDotNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusChangedFromGreenNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusChangedFromGreenNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusToGreenfromOrangeorYellowNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusToGreenfromOrangeorYellowNotify { get; set; }

        [Newtonsoft.Json.JsonProperty("manufacturingPieceCommentNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceCommentNotify { get; set; }

    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  1573
#pragma warning restore  1591
#pragma warning restore  8073
#pragma warning restore  3016
#pragma warning restore  8603
