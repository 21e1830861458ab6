namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListStackDto
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long Id { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long PlantId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? Plant { get; set; }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? JobNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? ProductCode { get; set; }

        [Newtonsoft.Json.JsonProperty("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? MarkNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public int PourNo { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("bedPosition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public int BedPosition { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorLot { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorLane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorLane { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorDirection", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorDirection { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorStation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorStation { get; set; }

        [Newtonsoft.Json.JsonProperty("locatorPosition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? LocatorPosition { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceStackedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public bool? PieceStackedOkay { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceStrippedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public bool? PieceStrippedOkay { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long LastChanged { get; set; } = 0;
    }
}
