namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPourForViewDto 
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("prevId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PrevId { get; set; }

        [Newtonsoft.Json.JsonProperty("nextId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? NextId { get; set; }

        [Newtonsoft.Json.JsonProperty("bedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BedId { get; set; }

        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo { get; set; }

        [Newtonsoft.Json.JsonProperty("bedComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedComment { get; set; }

        [Newtonsoft.Json.JsonProperty("formLen", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double FormLen { get; set; }

        [Newtonsoft.Json.JsonProperty("bedLen", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double BedLen { get; set; }

        [Newtonsoft.Json.JsonProperty("headerSpacing", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double HeaderSpacing { get; set; }

        [Newtonsoft.Json.JsonProperty("bedLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BedLocationId { get; set; }

        [Newtonsoft.Json.JsonProperty("bedLocationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedLocationName { get; set; }

        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId { get; set; }

        [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Plant { get; set; }

        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? JobId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedJobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RelatedJobId { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedJobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RelatedJobNo { get; set; }

        [Newtonsoft.Json.JsonProperty("jobProdId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? JobProdId { get; set; }

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [Newtonsoft.Json.JsonProperty("pourTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("pourType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourType { get; set; }

        [Newtonsoft.Json.JsonProperty("pourTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourTypeDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("mcStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long McStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("mcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string McStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("mcStatusDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string McStatusDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("pourStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PourStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("pourStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("pourStatusDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourStatusDescription { get; set; }

        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Wo { get; set; }

        [Newtonsoft.Json.JsonProperty("reference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Reference { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedPourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? RelatedPourId { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedPourWO", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RelatedPourWO { get; set; }

        [Newtonsoft.Json.JsonProperty("pourNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourNo { get; set; }

        [Newtonsoft.Json.JsonProperty("manHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ManHours { get; set; }

        [Newtonsoft.Json.JsonProperty("strandPattern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StrandPattern { get; set; }

        [Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanDate { get; set; }

        [Newtonsoft.Json.JsonProperty("planDateStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlanDateStr { get; set; }

        [Newtonsoft.Json.JsonProperty("actualDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualDate { get; set; }

        [Newtonsoft.Json.JsonProperty("actualDateStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ActualDateStr { get; set; }

        [Newtonsoft.Json.JsonProperty("pourCompleteDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PourCompleteDate { get; set; }

        [Newtonsoft.Json.JsonProperty("pourCompleteDateStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourCompleteDateStr { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldICReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldICReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldIC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> FirstPassYieldIC { get; set; }

        [Newtonsoft.Json.JsonProperty("icReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IcReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldICReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldICReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldMoldReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldMoldReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldMold", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> FirstPassYieldMold { get; set; }

        [Newtonsoft.Json.JsonProperty("moldReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MoldReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldMoldReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldMoldReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldDesignReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldDesignReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("designReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DesignReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldDesign", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldDesign { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldDesignReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldDesignReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldProdnHReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("prodnHReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProdnHReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnH", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldProdnH { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldProdnHReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldPHReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldPHReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("phReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PhReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldPH", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldPH { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldPHReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldPHReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldQCReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldQCReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldQC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldQC { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldQCReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldQCReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldBPReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FirstPassYieldBPReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("bpReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BpReason { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldBP", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYieldBP { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldBPReasonComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstPassYieldBPReasonComment { get; set; }

        [Newtonsoft.Json.JsonProperty("flagAsMissedReasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FlagAsMissedReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("fmReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FmReason { get; set; }

        [Newtonsoft.Json.JsonProperty("flagAsMissed", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool FlagAsMissed { get; set; }

        [Newtonsoft.Json.JsonProperty("flagAsMissedComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FlagAsMissedComment { get; set; }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("woPacketReady", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool WoPacketReady { get; set; }

        [Newtonsoft.Json.JsonProperty("printCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PrintCount { get; set; }

        [Newtonsoft.Json.JsonProperty("pourSequence", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PourSequence { get; set; }

        [Newtonsoft.Json.JsonProperty("concreteVolume", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> ConcreteVolume { get; set; }

        [Newtonsoft.Json.JsonProperty("pcCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PcCount { get; set; }

        [Newtonsoft.Json.JsonProperty("pourConcreteLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PourConcreteLength { get; set; }

        [Newtonsoft.Json.JsonProperty("pourMarks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourMarks { get; set; }

        [Newtonsoft.Json.JsonProperty("pourIsCombo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PourIsCombo { get; set; }

        [Newtonsoft.Json.JsonProperty("pourPouringStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PourPouringStatus { get; set; }

        [Newtonsoft.Json.JsonProperty("pourConcreteDeliveryComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PourConcreteDeliveryComplete { get; set; }

        [Newtonsoft.Json.JsonProperty("pourIsChild", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PourIsChild { get; set; }

        [Newtonsoft.Json.JsonProperty("concreteDeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ConcreteDeliveryDate { get; set; }

        [Newtonsoft.Json.JsonProperty("concreteDeliveryDateStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ConcreteDeliveryDateStr { get; set; }

        [Newtonsoft.Json.JsonProperty("concreteDeliveryComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ConcreteDeliveryComment { get; set; }

        [Newtonsoft.Json.JsonProperty("qcwbPour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcwbPour { get; set; }

        [Newtonsoft.Json.JsonProperty("qcLabWBPour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcLabWBPour { get; set; }

        [Newtonsoft.Json.JsonProperty("visible", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Visible { get; set; }

        [Newtonsoft.Json.JsonProperty("added", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Added { get; set; }

        [Newtonsoft.Json.JsonProperty("updated", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Updated { get; set; }

        [Newtonsoft.Json.JsonProperty("deleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Deleted { get; set; }

        [Newtonsoft.Json.JsonProperty("phantomAdd", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PhantomAdd { get; set; }

        [Newtonsoft.Json.JsonProperty("phantomDelete", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PhantomDelete { get; set; }

        [Newtonsoft.Json.JsonProperty("importSource", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportSource { get; set; }

        [Newtonsoft.Json.JsonProperty("cellId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellId { get; set; }

        [Newtonsoft.Json.JsonProperty("cellText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellText { get; set; }

        [Newtonsoft.Json.JsonProperty("cellColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellColor { get; set; }

        [Newtonsoft.Json.JsonProperty("cellDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellDate { get; set; }

        [Newtonsoft.Json.JsonProperty("cellBed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellBed { get; set; }

        [Newtonsoft.Json.JsonProperty("cellType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellType { get; set; }

        [Newtonsoft.Json.JsonProperty("cellSelColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CellSelColor { get; set; }

        [Newtonsoft.Json.JsonProperty("selected", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Selected { get; set; }

        [Newtonsoft.Json.JsonProperty("moveFutureActivitiesIn", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool MoveFutureActivitiesIn { get; set; }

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

        [Newtonsoft.Json.JsonProperty("userUpdate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserUpdate { get; set; }

        [Newtonsoft.Json.JsonProperty("programUpdate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramUpdate { get; set; }

        [Newtonsoft.Json.JsonProperty("lastUpdate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset LastUpdate { get; set; }

        [Newtonsoft.Json.JsonProperty("lastUpdateStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastUpdateStr { get; set; }

        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("creationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreationTimeStr { get; set; }

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModificationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModificationTimeStr { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("guid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? Guid { get; set; }

        [Newtonsoft.Json.JsonProperty("bedGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? BedGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("jobGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? JobGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedJobGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RelatedJobGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("jobProdGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? JobProdGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("pourTypeGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PourTypeGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("mcStatusGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? McStatusGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("pourStatusGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PourStatusGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedPourGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? RelatedPourGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldICReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldICReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldMoldReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldMoldReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldDesignReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldDesignReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldProdnHReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldProdnHReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldPHReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldPHReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldQCReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldQCReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYieldBPReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FirstPassYieldBPReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("flagAsMissedReasonGUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? FlagAsMissedReasonGUID { get; set; }

        [Newtonsoft.Json.JsonProperty("relatedPourReference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RelatedPourReference { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("manPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto> ManPieces { get; set; }

        [Newtonsoft.Json.JsonProperty("isDirty", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDirty { get; set; }
    }

}
