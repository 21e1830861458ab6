using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrDeleteNotificationTypeRoleDto 
    {
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [JsonProperty("notificationTypeId", Required = Required.Always)]
        public long NotificationTypeId { get; set; }
        
        [JsonProperty("roleId", Required = Required.Always)]
        public int RoleId { get; set; }
        
        [JsonProperty("isAssigned", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsAssigned { get; set; }
        
        [JsonProperty("notificationType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationType { get; set; }

        [JsonProperty("roleName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? RoleName { get; set; }
        
        [JsonProperty("lastChanged", Required = Required.Always)]
        public long LastChanged { get; set; }
        
        [JsonProperty("editUserId", Required = Required.Always)]
        public long EditUserId { get; set; }
        
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
