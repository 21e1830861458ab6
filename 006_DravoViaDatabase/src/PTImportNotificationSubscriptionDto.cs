using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportNotificationSubscriptionDto 
    {
        [JsonProperty("notificationSubscriptionGuid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid NotificationSubscriptionGuid { get; set; }
        
        [JsonProperty("notificationName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationName { get; set; }
        
        [JsonProperty("notificationTypeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? NotificationTypeId { get; set; }
        
        [JsonProperty("notificationType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationType { get; set; }
        
        [JsonProperty("notificationTypeDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationTypeDescription { get; set; }
        
        [JsonProperty("onScreen", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool OnScreen { get; set; }
        
        [JsonProperty("email", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Email { get; set; }
        
        [JsonProperty("text", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Text { get; set; }
        
        [JsonProperty("notificationFilterId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? NotificationFilterId { get; set; }
        
        [JsonProperty("notificationFilter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationFilter { get; set; }
        
        [JsonProperty("notificationFilterDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotificationFilterDescription { get; set; }
        
        [JsonProperty("filter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Filter { get; set; }
        
        [JsonProperty("binaryObjectId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId { get; set; }
        
        [JsonProperty("binaryObjectDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? BinaryObjectDescription { get; set; }
        
        [JsonProperty("sheetName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? SheetName { get; set; }
        
        [JsonProperty("sheets", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Sheets { get; set; }
        
        [JsonProperty("headers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Headers { get; set; }
        
        [JsonProperty("colLayout", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? ColLayout { get; set; }
        
        [JsonProperty("importCustomForm", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto? ImportCustomForm { get; set; }
        
        [JsonProperty("exception", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Exception { get; set; }
        
        [JsonProperty("importedColumns", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? ImportedColumns { get; set; }
        
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
        
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }
        
        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ProgramArea { get; set; }
        
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors { get; set; }

        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }
    }
}
