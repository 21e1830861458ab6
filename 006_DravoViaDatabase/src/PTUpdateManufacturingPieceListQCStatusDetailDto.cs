using Newtonsoft.Json;
using System.Collections.Generic;
using DravoVia.Database;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    
    public class PTUpdateManufacturingPieceListQCStatusDetailDto
    {
        [Newtonsoft.Json.JsonProperty("finalQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FinalQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("finalQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FinalQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("finalInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FinalInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("finalComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FinalComment { get; set; }

        [Newtonsoft.Json.JsonProperty("eFirstPassYield", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EPTManufacturingFirstPassYield EFirstPassYield { get; set; }

        [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYield { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BottomQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BottomCheckQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BottomCheckInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("bottomCheckComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BottomCheckComment { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TensionQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TensionQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TensionInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("tensionComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TensionComment { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PrePourQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PrePourQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PrePourInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PostPourQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("prePourComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrePourComment { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPourQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPourInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPourComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostPourComment { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2QCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PostPour2QCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2QCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPour2QCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2InspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PostPour2InspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("postPour2Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PostPour2Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepQCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long OtherStepQCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepQCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStepQCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepInspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStepInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStepComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OtherStepComment { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2QCStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long OtherStep2QCStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2QCStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStep2QCStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2InspecId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OtherStep2InspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("otherStep2Comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OtherStep2Comment { get; set; }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }
    }
}
