using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetNotificationTypeRoleForViewDto 
    {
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
        
        [JsonProperty("notificationTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long NotificationTypeId { get; set; }
        
        [JsonProperty("notificationType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationType { get; set; }
        
        [JsonProperty("roleId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int RoleId { get; set; }
        
        [JsonProperty("roleName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? RoleName { get; set; }
        
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    }
}
