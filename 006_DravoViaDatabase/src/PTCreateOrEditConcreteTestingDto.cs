namespace DravoVia.Database
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PTCreateOrEditConcreteTestingDto 
    {
        [JsonProperty("castDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CastDateTime { get; set; }
        
        [JsonProperty("batchTicket", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string BatchTicket { get; set; }
        
        [JsonProperty("releaseRequiredStrength", Required = Required.Always)]
        public double ReleaseRequiredStrength { get; set; }
        
        [JsonProperty("finalRequiredStrength", Required = Required.Always)]
        public double FinalRequiredStrength { get; set; }
        
        [JsonProperty("mixCode", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string MixCode { get; set; }
        
        [JsonProperty("plantId", Required = Required.Always)]
        public long PlantId { get; set; }
        
        [JsonProperty("batchWeight", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double BatchWeight { get; set; }
        
        [JsonProperty("spread", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Spread { get; set; }
        
        [JsonProperty("concreteTemperature", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ConcreteTemperature { get; set; }
        
        [JsonProperty("airTemperature", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AirTemperature { get; set; }
        
        [JsonProperty("sampleWeight", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? SampleWeight { get; set; }
        
        [JsonProperty("measuredAirPercent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? MeasuredAirPercent { get; set; }
        
        [JsonProperty("correctedAirPercent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CorrectedAirPercent { get; set; }
        
        [JsonProperty("vsiId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? VsiId { get; set; }
        
        [JsonProperty("concreteTestStatusId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? ConcreteTestStatusId { get; set; }
        
        [JsonProperty("actualLoadWeight", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ActualLoadWeight { get; set; }
        
        [JsonProperty("loadSize", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? LoadSize { get; set; }
        
        [JsonProperty("measuredUnitWeight", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? MeasuredUnitWeight { get; set; }
        
        [JsonProperty("yield", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Yield { get; set; }
        
        [JsonProperty("t20", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? T20 { get; set; }
        
        [JsonProperty("unitTestStatusId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? UnitTestStatusId { get; set; }
        
        [JsonProperty("qualityTesterId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? QualityTesterId { get; set; }
        
        [JsonProperty("overrideCalculatedFields", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool OverrideCalculatedFields { get; set; }
        
        [JsonProperty("sampleComment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string SampleComment { get; set; }
        
        [JsonProperty("active", Required = Required.Always)]
        public bool Active { get; set; }
        
        [JsonProperty("userCField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 { get; set; }
        
        [JsonProperty("userCField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 { get; set; }
        
        [JsonProperty("userCField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 { get; set; }
        
        [JsonProperty("userIField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }
        
        [JsonProperty("userIField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }
        
        [JsonProperty("userIField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }
        
        [JsonProperty("userDblField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; }
        
        [JsonProperty("userDblField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; }
        
        [JsonProperty("userDblField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; }
        
        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }
        
        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }
        
        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }
        
        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }
        
        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }
        
        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }
        
        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }
        
        [JsonProperty("deleterUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeleterUserName { get; set; }
        
        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get; set; }
        
        [JsonProperty("createEditUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long CreateEditUserId { get; set; }
        
        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }
        
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
        
        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }
        
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId { get; set; }
        
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
        
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
