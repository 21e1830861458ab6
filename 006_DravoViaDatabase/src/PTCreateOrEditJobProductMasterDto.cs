namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditJobProductMasterDto
    {
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [Newtonsoft.Json.JsonProperty("ptJobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PtJobId { get; set; }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("ptProductMasterId", Required = Newtonsoft.Json.Required.Always)]
        public long PtProductMasterId { get; set; }

        [Newtonsoft.Json.JsonProperty("pieces", Required = Newtonsoft.Json.Required.Always)]
        public int Pieces { get; set; }

        [Newtonsoft.Json.JsonProperty("price", Required = Newtonsoft.Json.Required.Always)]
        public double Price { get; set; }

        [Newtonsoft.Json.JsonProperty("priceQty", Required = Newtonsoft.Json.Required.Always)]
        public double PriceQty { get; set; }

        [Newtonsoft.Json.JsonProperty("estYards", Required = Newtonsoft.Json.Required.Always)]
        public double EstYards { get; set; }

        [Newtonsoft.Json.JsonProperty("estPours", Required = Newtonsoft.Json.Required.Always)]
        public int EstPours { get; set; }

        [Newtonsoft.Json.JsonProperty("estLoads", Required = Newtonsoft.Json.Required.Always)]
        public int EstLoads { get; set; }

        [Newtonsoft.Json.JsonProperty("engPieces", Required = Newtonsoft.Json.Required.Always)]
        public int EngPieces { get; set; }

        [Newtonsoft.Json.JsonProperty("engYards", Required = Newtonsoft.Json.Required.Always)]
        public double EngYards { get; set; }

        [Newtonsoft.Json.JsonProperty("engPours", Required = Newtonsoft.Json.Required.Always)]
        public int EngPours { get; set; }

        [Newtonsoft.Json.JsonProperty("engLoads", Required = Newtonsoft.Json.Required.Always)]
        public int EngLoads { get; set; }

        [Newtonsoft.Json.JsonProperty("engQty", Required = Newtonsoft.Json.Required.Always)]
        public double EngQty { get; set; }

        [Newtonsoft.Json.JsonProperty("pieceDetailBudgetHour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PieceDetailBudgetHour { get; set; }

        [Newtonsoft.Json.JsonProperty("productionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ProductionStartDate { get; set; }

        [Newtonsoft.Json.JsonProperty("individualsLeadTimeDays", Required = Newtonsoft.Json.Required.Always)]
        public int IndividualsLeadTimeDays { get; set; }

        [Newtonsoft.Json.JsonProperty("actualIndividualsDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualIndividualsDate { get; set; }

        [Newtonsoft.Json.JsonProperty("individualDrawingsRequired", Required = Newtonsoft.Json.Required.Always)]
        public int IndividualDrawingsRequired { get; set; }

        [Newtonsoft.Json.JsonProperty("craneHours", Required = Newtonsoft.Json.Required.Always)]
        public double CraneHours { get; set; }

        [Newtonsoft.Json.JsonProperty("markPrefix", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkPrefix { get; set; }

        [Newtonsoft.Json.JsonProperty("startMarkRange", Required = Newtonsoft.Json.Required.Always)]
        public int StartMarkRange { get; set; }

        [Newtonsoft.Json.JsonProperty("endMarkRange", Required = Newtonsoft.Json.Required.Always)]
        public int EndMarkRange { get; set; }

        [Newtonsoft.Json.JsonProperty("masterPourWO", Required = Newtonsoft.Json.Required.Always)]
        public int MasterPourWO { get; set; }

        [Newtonsoft.Json.JsonProperty("advancedBOMLeadTimeDays", Required = Newtonsoft.Json.Required.Always)]
        public int AdvancedBOMLeadTimeDays { get; set; }

        [Newtonsoft.Json.JsonProperty("actualAdvancedBOMDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualAdvancedBOMDate { get; set; }

        [Newtonsoft.Json.JsonProperty("camberQCPourPerCent", Required = Newtonsoft.Json.Required.Always)]
        public double CamberQCPourPerCent { get; set; }

        [Newtonsoft.Json.JsonProperty("disableMPTMarkDrawings", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisableMPTMarkDrawings { get; set; }

        [Newtonsoft.Json.JsonProperty("laborPerPour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LaborPerPour { get; set; }

        [Newtonsoft.Json.JsonProperty("estimatedConcrete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? EstimatedConcrete { get; set; }

        [Newtonsoft.Json.JsonProperty("actualPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ActualPieces { get; set; }

        [Newtonsoft.Json.JsonProperty("loadingHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadingHours { get; set; }

        [Newtonsoft.Json.JsonProperty("stackingHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? StackingHours { get; set; }

        [Newtonsoft.Json.JsonProperty("designAirPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DesignAirPercent { get; set; }

        [Newtonsoft.Json.JsonProperty("uomId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? UomId { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField7 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField8 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField9 { get; set; }

        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField10 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 { get; set; }

        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField6 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField7 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField8 { get; set; }

        [Newtonsoft.Json.JsonProperty("userDblField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField9 { get; set; }

        [Newtonsoft.Json.JsonProperty("jobProductAddedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductAddedId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always)]
        public long LastChanged { get; set; }
    }
}
