namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditPourDto 
    {
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.Always)]
        public long BedId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ptJobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("relatedPTJobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RelatedPTJobId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("ptJobProductId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobProductId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourTypeId", Required = Newtonsoft.Json.Required.Always)]
        public long PourTypeId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("mcStatusId", Required = Newtonsoft.Json.Required.Always)]
        public long McStatusId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourStatusId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("relatedPourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RelatedPourId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Wo { get; set; }
        
        [Newtonsoft.Json.JsonProperty("reference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Reference { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.Always)]
        public int PourNo { get; set; }
        
        [Newtonsoft.Json.JsonProperty("manHours", Required = Newtonsoft.Json.Required.Always)]
        public double ManHours { get; set; }
        
        [Newtonsoft.Json.JsonProperty("strandPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(35)]
        public string StrandPattern { get; set; }
        
        [Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("actualDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldICReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldICReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldMoldReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldMoldReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldDesignReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldDesignReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldProdnHReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldPHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldPHReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldQCReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldQCReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldBPReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldBPReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("flagAsMissedReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FlagAsMissedReasonId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Comment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("woPacketReady", Required = Newtonsoft.Json.Required.Always)]
        public bool WoPacketReady { get; set; }
        
        [Newtonsoft.Json.JsonProperty("printCount", Required = Newtonsoft.Json.Required.Always)]
        public int PrintCount { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourSequence", Required = Newtonsoft.Json.Required.Always)]
        public int PourSequence { get; set; }
        
        [Newtonsoft.Json.JsonProperty("concrete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? Concrete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pcCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PcCount { get; set; }
        
        [Newtonsoft.Json.JsonProperty("concreteDeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ConcreteDeliveryDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("concreteDeliveryComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string ConcreteDeliveryComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldIC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? FirstPassYieldIC { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldMold", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? FirstPassYieldMold { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldICReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldICReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldMoldReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldMoldReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldDesign", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldDesign { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldDesignReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldDesignReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnH", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldProdnH { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldProdnHReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldPH", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldPH { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldPHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldPHReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldQC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldQC { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldQCReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldQCReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldBP", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldBP { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPassYieldBPReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FirstPassYieldBPReasonComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("flagAsMissed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FlagAsMissed { get; set; }
        
        [Newtonsoft.Json.JsonProperty("flagAsMissedComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string FlagAsMissedComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("packetAvailable", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PacketAvailable { get; set; }
        
        [Newtonsoft.Json.JsonProperty("packetIssued", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PacketIssued { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cutsStarted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CutsStarted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cutsComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CutsComplete { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cutsApproved", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CutsApproved { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cutsDelivered", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CutsDelivered { get; set; }
        
        [Newtonsoft.Json.JsonProperty("palletStarted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PalletStarted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("palletCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PalletCompleted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("palletApproved", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PalletApproved { get; set; }
        
        [Newtonsoft.Json.JsonProperty("palletDelivered", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PalletDelivered { get; set; }
        
        [Newtonsoft.Json.JsonProperty("qcBottomCheckReady", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? QcBottomCheckReady { get; set; }
        
        [Newtonsoft.Json.JsonProperty("qcTensionReady", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? QcTensionReady { get; set; }
        
        [Newtonsoft.Json.JsonProperty("qcPrePourReady", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? QcPrePourReady { get; set; }
        
        [Newtonsoft.Json.JsonProperty("insertUpdateType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string InsertUpdateType { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userUpdate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserUpdate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("programUpdate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ProgramUpdate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("importSource", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ImportSource { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastUpdate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset LastUpdate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always)]
        public long LastChanged { get; set; }
        
        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.Always)]
        public long EditUserId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstPourNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FirstPourNotify { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourWOCompletedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourWOCompletedNotify { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourFlagAsMissedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourFlagAsMissedNotify { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourMissedDayInsertedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourMissedDayInsertedNotify { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pourBedChangedNotify", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourBedChangedNotify { get; set; }
        
        [Newtonsoft.Json.JsonProperty("manPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto> ManPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("cutPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTCreateOrEditManufacturingPieceListDto> CutPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
    }

}
