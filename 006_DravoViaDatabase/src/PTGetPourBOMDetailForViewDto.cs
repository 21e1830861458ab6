using System;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPourBOMDetailForViewDto
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        [JsonProperty("pourId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PourId { get; set; }

        [JsonProperty("wo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Wo { get; set; }

        [JsonProperty("planDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PlanDate { get; set; }

        [JsonProperty("bedNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? BedNo { get; set; }

        [JsonProperty("pourNo", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PourNo { get; set; }

        [JsonProperty("manufacturingPieceListId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long ManufacturingPieceListId { get; set; }

        [JsonProperty("markNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? MarkNumber { get; set; }

        [JsonProperty("bedPosition", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int BedPosition { get; set; }

        [JsonProperty("bomId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long BomId { get; set; }

        [JsonProperty("inventoryItemId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long InventoryItemId { get; set; }

        [JsonProperty("component", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Component { get; set; }

        [JsonProperty("componentDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ComponentDescription { get; set; }

        [JsonProperty("controlNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ControlNo { get; set; }

        [JsonProperty("uom", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Uom { get; set; }

        [JsonProperty("quantity", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Quantity { get; set; }

        [JsonProperty("shape", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Shape { get; set; }

        [JsonProperty("cut", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Cut { get; set; }

        [JsonProperty("cutProgress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? CutProgress { get; set; }

        [JsonProperty("cutApproved", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CutApproved { get; set; }

        [JsonProperty("cutApprovedProgress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? CutApprovedProgress { get; set; }

        [JsonProperty("pulled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Pulled { get; set; }

        [JsonProperty("pulledProgress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? PulledProgress { get; set; }

        [JsonProperty("pulledApproved", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PulledApproved { get; set; }

        [JsonProperty("pulledApprovedProgress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? PulledApprovedProgress { get; set; }

        [JsonProperty("isDirty", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDirty { get; set; }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset CreationTime { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? CreatorUserName { get; set; }

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastModificationTime { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? LastModifierUserName { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [JsonProperty("hasAudits", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasAudits { get; set; }

    }
}
