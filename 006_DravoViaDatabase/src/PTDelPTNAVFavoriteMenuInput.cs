using Newtonsoft.Json;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDelPTNAVFavoriteMenuInput
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("editUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long EditUserId { get; set; }

        [JsonProperty("removeFromDb", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool RemoveFromDb { get; set; }

    }
}
