namespace DravoVia.Database
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDailyPourSchedulerDetailViewDto 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("bedPosition", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int BedPosition { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("mixCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MixCode { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("concreteVolume", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConcreteVolume { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("workOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WorkOrder { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourStarted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourStarted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourStartedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrePourStartedColor { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourStartedBackcolor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrePourStartedBackcolor { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourCompleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PrePourCompleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourCompletedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrePourCompletedColor { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prePourCompletedBackcolor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrePourCompletedBackcolor { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("scheduledSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ScheduledSetDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField4 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField5 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField6 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField4 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField5 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField6 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField1 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField2 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField3 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField4 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField5 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField6 { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
