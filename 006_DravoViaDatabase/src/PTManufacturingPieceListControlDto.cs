namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListControlDto {
        [Newtonsoft.Json.JsonProperty("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("markId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId { get; set; }

        [Newtonsoft.Json.JsonProperty("pourId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobProductId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId { get; set; }

        [Newtonsoft.Json.JsonProperty("productMasterId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ProductMasterId { get; set; }

        [Newtonsoft.Json.JsonProperty("controlNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNo { get; set; }
    }
}
