namespace DravoVia.Database;

using System = global::System;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTErectionUnsetUnshippedPieceDto
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id { get; set; }

    [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long JobId { get; set; }

    [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? JobNo { get; set; }

    [Newtonsoft.Json.JsonProperty("jobDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? JobDescription { get; set; }

    [Newtonsoft.Json.JsonProperty("crewId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long CrewId { get; set; }

    [Newtonsoft.Json.JsonProperty("crew", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Crew { get; set; }

    [Newtonsoft.Json.JsonProperty("craneId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long CraneId { get; set; }

    [Newtonsoft.Json.JsonProperty("crane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Crane { get; set; }

    [Newtonsoft.Json.JsonProperty("miscActivityId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long MiscActivityId { get; set; }

    [Newtonsoft.Json.JsonProperty("miscActivity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? MiscActivity { get; set; }

    [Newtonsoft.Json.JsonProperty("pieceZone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double? PieceZone { get; set; }

    [Newtonsoft.Json.JsonProperty("pieceNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double PieceNo { get; set; }

    [Newtonsoft.Json.JsonProperty("craneHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double CraneHours { get; set; }

    [Newtonsoft.Json.JsonProperty("isFrozen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? IsFrozen { get; set; }

    [Newtonsoft.Json.JsonProperty("jobProductId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long JobProductId { get; set; }

    [Newtonsoft.Json.JsonProperty("productId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long ProductId { get; set; }

    [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? ProductCode { get; set; }

    [Newtonsoft.Json.JsonProperty("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long MarkId { get; set; }

    [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? MarkNumber { get; set; }

    [Newtonsoft.Json.JsonProperty("manufacturingPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long ManufacturingPieceId { get; set; }

    [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PourId { get; set; }

    [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int PourNo { get; set; }

    [Newtonsoft.Json.JsonProperty("posNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int PosNo { get; set; }

    [Newtonsoft.Json.JsonProperty("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Comments { get; set; }

    [Newtonsoft.Json.JsonProperty("pieceStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PieceStatusId { get; set; }

    [Newtonsoft.Json.JsonProperty("pieceStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? PieceStatus { get; set; }

    [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long QcStatusId { get; set; }

    [Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? QcStatus { get; set; }

    [Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset PlanDate { get; set; }

    [Newtonsoft.Json.JsonProperty("actualDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset ActualDate { get; set; }

    [Newtonsoft.Json.JsonProperty("shipDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? ShipDate { get; set; }

    [Newtonsoft.Json.JsonProperty("scheduledSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? ScheduledSetDate { get; set; }

    [Newtonsoft.Json.JsonProperty("actualErectionSetDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset ActualErectionSetDate { get; set; }

    [Newtonsoft.Json.JsonProperty("loadPaymentId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LoadPaymentId { get; set; }

    [Newtonsoft.Json.JsonProperty("haulerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long HaulerId { get; set; }

    [Newtonsoft.Json.JsonProperty("ticketNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TicketNo { get; set; }

    [Newtonsoft.Json.JsonProperty("loadNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double LoadNo { get; set; }

    [Newtonsoft.Json.JsonProperty("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? LoadInstructions { get; set; }

    [Newtonsoft.Json.JsonProperty("loadQuantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int LoadQuantity { get; set; }

    [Newtonsoft.Json.JsonProperty("downStack", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool DownStack { get; set; }

    [Newtonsoft.Json.JsonProperty("loadedOnTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool LoadedOnTime { get; set; }

    [Newtonsoft.Json.JsonProperty("shippedOnTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool ShippedOnTime { get; set; }

    [Newtonsoft.Json.JsonProperty("numLoads", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int NumLoads { get; set; }

    [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? LoadDate { get; set; }

    [Newtonsoft.Json.JsonProperty("trailerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long TrailerId { get; set; }

    [Newtonsoft.Json.JsonProperty("trailerNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? TrailerNo { get; set; }

    [Newtonsoft.Json.JsonProperty("concreteWeight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double ConcreteWeight { get; set; }

    [Newtonsoft.Json.JsonProperty("concreteLength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double ConcreteLength { get; set; }

    [Newtonsoft.Json.JsonProperty("concreteLengthStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? ConcreteLengthStr { get; set; }

    [Newtonsoft.Json.JsonProperty("concreteWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double ConcreteWidth { get; set; }

    [Newtonsoft.Json.JsonProperty("concreteWidthStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? ConcreteWidthStr { get; set; }

    [Newtonsoft.Json.JsonProperty("effectiveLength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double EffectiveLength { get; set; }

    [Newtonsoft.Json.JsonProperty("effectiveLengthStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? EffectiveLengthStr { get; set; }

    [Newtonsoft.Json.JsonProperty("effectiveWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double EffectiveWidth { get; set; }

    [Newtonsoft.Json.JsonProperty("effectiveWidthStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? EffectiveWidthStr { get; set; }

    [Newtonsoft.Json.JsonProperty("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Locator1 { get; set; }

    [Newtonsoft.Json.JsonProperty("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Locator2 { get; set; }

    [Newtonsoft.Json.JsonProperty("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Locator3 { get; set; }

    [Newtonsoft.Json.JsonProperty("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Locator4 { get; set; }

    [Newtonsoft.Json.JsonProperty("drawnDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? DrawnDate { get; set; }

    [Newtonsoft.Json.JsonProperty("checkedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? CheckedDate { get; set; }

    [Newtonsoft.Json.JsonProperty("releaseDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? ReleaseDate { get; set; }

    [Newtonsoft.Json.JsonProperty("requiredIndividualDrawingDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset? RequiredIndividualDrawingDate { get; set; }

    [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PlantId { get; set; }

    [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Plant { get; set; }

    [Newtonsoft.Json.JsonProperty("plantUnits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? PlantUnits { get; set; }

    [Newtonsoft.Json.JsonProperty("truckId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long TruckId { get; set; }

    [Newtonsoft.Json.JsonProperty("truck", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? Truck { get; set; }

    [Newtonsoft.Json.JsonProperty("gantryCraneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long? GantryCraneId { get; set; }

    [Newtonsoft.Json.JsonProperty("gantryCrane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? GantryCrane { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField1 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField2 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField3 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField4 { get; set; }

    [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string? UserCField5 { get; set; }

    [Newtonsoft.Json.JsonProperty("pieceHasArrived", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int PieceHasArrived { get; set; }

    [Newtonsoft.Json.JsonProperty("piecePreAssigned", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int PiecePreAssigned { get; set; }

    [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged { get; set; }
}
