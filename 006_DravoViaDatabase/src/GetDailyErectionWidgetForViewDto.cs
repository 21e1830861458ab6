using System;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class GetDailyErectionWidgetForViewDto 
    {
[Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; } 
        
        public System.DateTimeOffset ErectionDate { get; set; } 
        
        public long Jobid { get; set; } 
        
        public string Jobno { get; set; } 
        
        public string Jobname { get; set; } 
        
        public string Pourcolor { get; set; } 
        
        public int MarkCnt { get; set; } 
        
        public System.DateTimeOffset MinScheduledSetDate { get; set; } 
        
        public System.DateTimeOffset MaxScheduledSetDate { get; set; } 
        
        public double HoursPerPc { get; set; } 
        
        public double HoursPerPcToDate { get; set; } 
        
        public double PercentComplete { get; set; } 
        
        public double HoursToday { get; set; } 
        
        public double OnTimePercent { get; set; } 
        
        public int LatePcs { get; set; } 
        
        public string ConstructionSuper { get; set; } 
        
        public long? ConstructionSuperId { get; set; } 
        
        public string ErectionSuper { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("erectionSuperId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ErectionSuperId { get; set; } 
        
        public double TotalHours { get; set; } 
        
        public int TotalPcs { get; set; } 
        
        public double TotalAvgHoursPerPc { get; set; } 
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasDetail", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasDetail { get; set; } 
        
    
    }
    
}
