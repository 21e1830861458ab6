using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PTGetErectionPieceCountWidgetDto 
    {
[Newtonsoft.Json.JsonPropertyAttribute("jobDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobDescription { get; set; } 
        
        public string PourColor { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; } 
        
        public int EplCount { get; set; } 
        
        public int RequiredCount { get; set; } 
        
        public int PlannedCount { get; set; } 
        
    
    }
    
}
