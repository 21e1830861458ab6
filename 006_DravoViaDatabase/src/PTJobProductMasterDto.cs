using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTJobProductMasterDto
    {
        [JsonProperty("guid", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.Guid? Guid { get; set; }

        [JsonProperty("ptJobId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PtJobId { get; set; }

        [JsonProperty("jobNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobNumber { get; set; }

        [JsonProperty("jobGUID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.Guid? JobGUID { get; set; }

        [JsonProperty("ptProductMasterId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PtProductMasterId { get; set; }

        [JsonProperty("ptProductMasterEntityTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PtProductMasterEntityTypeId { get; set; }

        [JsonProperty("productGUID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.Guid? ProductGUID { get; set; }

        [JsonProperty("code", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("productWithDescr", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProductWithDescr { get; set; }

        [JsonProperty("pieces", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Pieces { get; set; }

        [JsonProperty("price", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Price { get; set; }

        [JsonProperty("priceQty", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double PriceQty { get; set; }

        [JsonProperty("estYards", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double EstYards { get; set; }

        [JsonProperty("estPours", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EstPours { get; set; }

        [JsonProperty("estLoads", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EstLoads { get; set; }

        [JsonProperty("engPieces", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EngPieces { get; set; }

        [JsonProperty("engYards", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double EngYards { get; set; }

        [JsonProperty("engPours", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EngPours { get; set; }

        [JsonProperty("engLoads", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EngLoads { get; set; }

        [JsonProperty("engQty", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double EngQty { get; set; }

        [JsonProperty("pieceDetailBudgetHour", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PieceDetailBudgetHour { get; set; }

        [JsonProperty("productionStartDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? ProductionStartDate { get; set; }

        [JsonProperty("individualsLeadTimeDays", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int IndividualsLeadTimeDays { get; set; }

        [JsonProperty("actualIndividualsDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? ActualIndividualsDate { get; set; }

        [JsonProperty("individualDrawingsRequired", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int IndividualDrawingsRequired { get; set; }

        [JsonProperty("craneHours", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CraneHours { get; set; }

        [JsonProperty("markPrefix", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkPrefix { get; set; }

        [JsonProperty("startMarkRange", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int StartMarkRange { get; set; }

        [JsonProperty("endMarkRange", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int EndMarkRange { get; set; }

        [JsonProperty("masterPourWO", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MasterPourWO { get; set; }

        [JsonProperty("advancedBOMLeadTimeDays", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int AdvancedBOMLeadTimeDays { get; set; }

        [JsonProperty("actualAdvancedBOMDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? ActualAdvancedBOMDate { get; set; }

        [JsonProperty("camberQCPourPerCent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double CamberQCPourPerCent { get; set; }

        [JsonProperty("disableMPTMarkDrawings", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisableMPTMarkDrawings { get; set; }

        [JsonProperty("laborPerPour", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? LaborPerPour { get; set; }

        [JsonProperty("estimatedConcrete", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? EstimatedConcrete { get; set; }

        [JsonProperty("actualPieces", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ActualPieces { get; set; }

        [JsonProperty("loadingHours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? LoadingHours { get; set; }

        [JsonProperty("stackingHours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? StackingHours { get; set; }

        [JsonProperty("designAirPercent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DesignAirPercent { get; set; }

        [JsonProperty("uomId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? UomId { get; set; }

        [JsonProperty("uom", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Uom { get; set; }

        [JsonProperty("userCField1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField1 { get; set; }

        [JsonProperty("userCField2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField2 { get; set; }

        [JsonProperty("userCField3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField3 { get; set; }

        [JsonProperty("userCField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField4 { get; set; }

        [JsonProperty("userCField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField5 { get; set; }

        [JsonProperty("userCField6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField6 { get; set; }

        [JsonProperty("userCField7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField7 { get; set; }

        [JsonProperty("userCField8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField8 { get; set; }

        [JsonProperty("userCField9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField9 { get; set; }

        [JsonProperty("userCField10", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserCField10 { get; set; }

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

        [JsonProperty("userDblField4", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField4 { get; set; }

        [JsonProperty("userDblField5", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField5 { get; set; }

        [JsonProperty("userDblField6", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField6 { get; set; }

        [JsonProperty("userDblField7", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField7 { get; set; }

        [JsonProperty("userDblField8", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField8 { get; set; }

        [JsonProperty("userDblField9", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? UserDblField9 { get; set; }

        [JsonProperty("userName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserName { get; set; }

        [JsonProperty("workStationName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WorkStationName { get; set; }

        [JsonProperty("maxPourNo", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int MaxPourNo { get; set; }

        [JsonProperty("hasAudits", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasAudits { get; set; }

        [JsonProperty("creatorUser", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUser { get; set; }

        [JsonProperty("lastModifierUser", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUser { get; set; }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset CreationTime { get; set; }

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CreatorUserId { get; set; }

        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName { get; set; }

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? LastModificationTime { get; set; }

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastModifierUserId { get; set; }

        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName { get; set; }

        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DeleterUserId { get; set; }

        [JsonProperty("deleterUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeleterUserName { get; set; }

        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? DeletionTime { get; set; }

        [JsonProperty("createEditUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long CreateEditUserId { get; set; }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public global::System.Collections.Generic.ICollection<string> Errors { get; set; }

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
