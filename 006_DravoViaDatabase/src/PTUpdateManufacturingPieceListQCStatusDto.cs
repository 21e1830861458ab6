namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTUpdateManufacturingPieceListQCStatusDto
    {
        [Newtonsoft.Json.JsonProperty("erectionPieceListId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? ErectionPieceListId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? QcStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("eFirstPassYield", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public EPTManufacturingFirstPassYield EFirstPassYield { get; set; } = new EPTManufacturingFirstPassYield();

        [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public int FirstPassYield { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("qcInspecId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? QcInspecId1 { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspecId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? QcInspecId2 { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspecId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? QcInspecId3 { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspecId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? QcInspecId4 { get; set; }

        [Newtonsoft.Json.JsonProperty("reasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long? ReasonId { get; set; }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long QcStatusUpdatedNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("qcStatusUrgentYellowDotNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long QcStatusUrgentYellowDotNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("qcStatusChangedFromGreenNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long QcStatusChangedFromGreenNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("qcStatusChangedToGreenFromOrangeOrYellowNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long QcStatusChangedToGreenFromOrangeOrYellowNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("manufacturingPieceCommentChangedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long ManufacturingPieceCommentChangedNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("qcInspectorChangedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long QcInspectorChangedNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("prePourConcreteDataNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long PrePourConcreteDataNotifyId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("lastChangedErectionPiece", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long LastChangedErectionPiece { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? ProgramArea { get; set; }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public System.Collections.Generic.ICollection<string>? Errors { get; set; }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public bool IsPTSqlError { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public int TenantId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public bool IsDeleted { get; set; } = false;

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long UserId { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long LastChanged { get; set; } = 0;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public long Id { get; set; } = 0;
    }
}
