using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class GetDrawingsToBeReleasedSummaryForViewDto 
    {
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [JsonProperty("jobNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobNo { get; set; } = default!;

        [JsonProperty("jobName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobName { get; set; } = default!;

        public string FullJobName { get; set; } = default!;

        public string JobColor { get; set; } = default!;

        public int NumDrawings { get; set; } = default!;
    }
}
