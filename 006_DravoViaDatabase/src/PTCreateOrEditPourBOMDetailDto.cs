using System;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditPourBOMDetailDto
    {

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("pourId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PourId { get; set; }

        [JsonProperty("manufacturingPieceListId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long ManufacturingPieceListId { get; set; }

        [JsonProperty("bomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long BomId { get; set; }

        [JsonProperty("component", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Component { get; set; }

        [JsonProperty("cut", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Cut { get; set; }

        [JsonProperty("cutApproved", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CutApproved { get; set; }

        [JsonProperty("pulled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Pulled { get; set; }

        [JsonProperty("pulledApproved", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PulledApproved { get; set; }

        [JsonProperty("count", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("combinedActionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CombinedActionType { get; set; }


        [JsonProperty("lastChanged", Required = Required.Always)]
        public long LastChanged { get; set; }

        [JsonProperty("editUserId", Required = Required.Always)]
        public long EditUserId { get; set; }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
