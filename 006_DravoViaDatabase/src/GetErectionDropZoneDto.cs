using System;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class GetErectionDropZoneDto 
    {
[Newtonsoft.Json.JsonPropertyAttribute("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobDescription { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("craneId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CraneId { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("crane", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Crane { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceZone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceZone { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceNo { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comments { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("weight", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Weight { get; set; } 
        
        public System.DateTimeOffset ShipDate { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("shippedOnTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShippedOnTime { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailerNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TrailerNo { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNumber { get; set; } 
        
        public int PositionNumber { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNo { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Plant { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadNo { get; set; } 
        
    
    }
    
}
