using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTNAVFavoriteMenuForViewDto
    {
        [JsonProperty("type", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public EFavoriteType Type { get; set; }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [JsonProperty("userName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserName { get; set; }

        [JsonProperty("menuId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? MenuId { get; set; }

        [JsonProperty("reportId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ReportId { get; set; }

        [JsonProperty("widgetId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WidgetId { get; set; }

        [JsonProperty("menuName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MenuName { get; set; }

        [JsonProperty("menuImage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MenuImage { get; set; }

        [JsonProperty("menuRoute", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MenuRoute { get; set; }

        [JsonProperty("displayOrder", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int DisplayOrder { get; set; }

        [JsonProperty("executionCount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ExecutionCount { get; set; }

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

    }
}
