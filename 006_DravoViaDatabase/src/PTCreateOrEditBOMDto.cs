using Newtonsoft.Json;
using System.Collections.Generic;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditBOMDto
    {
        [JsonProperty("parentId", Required = Required.Always)]
        public long ParentId { get; set; }

        [JsonProperty("inventoryItemId", Required = Required.Always)]
        public long InventoryItemId { get; set; }

        [JsonProperty("quantity", Required = Required.Always)]
        public double Quantity { get; set; }

        [JsonProperty("revisionNumber", Required = Required.Always)]
        public int RevisionNumber { get; set; }

        [JsonProperty("includeInDrawing", Required = Required.Always)]
        public bool IncludeInDrawing { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ProgramArea { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string>? Errors { get; set; }

        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
