using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetAuthorizedNotificationTypesForViewDto 
    {
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }
        
        [JsonProperty("notificationTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long NotificationTypeId { get; set; }
        
        [JsonProperty("notificationType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationType { get; set; }
        
        [JsonProperty("roleId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int RoleId { get; set; }

        [JsonProperty("roleName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? RoleName { get; set; }
    }
}
