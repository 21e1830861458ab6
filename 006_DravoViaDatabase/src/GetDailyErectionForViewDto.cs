using System;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class GetDailyErectionForViewDto 
    {
[Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; } 
        
        public System.DateTimeOffset ForDate { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("crane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Crane { get; set; } 
        
        public double Zone { get; set; } 
        
        public double Pc { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo { get; set; } 
        
        public double JobToSiteTime { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNo { get; set; } 
        
        public string Qc { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("weight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Weight { get; set; } 
        
        public int? ShippingOrder { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("scheduledSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledSetDate { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("shipDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipDate { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("shipByDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipByDate { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Trailer { get; set; } 
        
        public string ErectComments { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("shipNotes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipNotes { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceStatus { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("isFrozen", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IsFrozen { get; set; } 
        
    
    }
    
}
