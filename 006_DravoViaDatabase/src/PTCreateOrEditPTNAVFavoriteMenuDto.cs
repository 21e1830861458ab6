using Newtonsoft.Json;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditPTNAVFavoriteMenuDto 
    {
        [JsonProperty("userId", Required = Required.Always)]
        public long UserId { get; set; }

        [JsonProperty("menuId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? MenuId { get; set; }

        [JsonProperty("reportId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ReportId { get; set; }

        [JsonProperty("widgetId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WidgetId { get; set; }

        [JsonProperty("displayOrder", Required = Required.Always)]
        public int DisplayOrder { get; set; }

        [JsonProperty("executionCount", Required = Required.Always)]
        public int ExecutionCount { get; set; }

        [JsonProperty("lastChanged", Required = Required.Always)]
        public long LastChanged { get; set; }

        [JsonProperty("editUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long EditUserId { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
