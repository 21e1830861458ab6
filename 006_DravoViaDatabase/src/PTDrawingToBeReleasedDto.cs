using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDrawingToBeReleasedDto 
    {
        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [JsonProperty("jobNo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobNo { get; set; } = default!;

        [JsonProperty("jobName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string JobName { get; set; } = default!;

        [JsonProperty("markNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkNumber { get; set; } = default!;

        [JsonProperty("drawingId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long DrawingId { get; set; }

        [JsonProperty("drawingName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingName { get; set; } = default!;

        [JsonProperty("drawingStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DrawingStatus { get; set; } = default!;

        public bool CanStartModel { get; set; } = default!;

        public bool CanCompleteModel { get; set; } = default!;

        public bool CanModelerBTPA { get; set; } = default!;

        public bool CanStartPA { get; set; } = default!;

        public bool CanCompletePA { get; set; } = default!;

        public bool CanPABTM { get; set; } = default!;

        public bool CanPABTD { get; set; } = default!;

        public bool CanStartDrawing { get; set; } = default!;

        public bool CanCompleteDrawing { get; set; } = default!;

        public bool CanDrafterBTM { get; set; } = default!;

        public bool CanDrafterBTPA { get; set; } = default!;

        public bool CanDrafterBTC { get; set; } = default!;

        public bool CanDrafterBTE { get; set; } = default!;

        public bool CanStartCheck { get; set; } = default!;

        public bool CanCompleteCheck { get; set; } = default!;

        public bool CanCheckerBTM { get; set; } = default!;

        public bool CanCheckerBTPA { get; set; } = default!;

        public bool CanCheckerBTD { get; set; } = default!;

        public bool CanCheckerBTE { get; set; } = default!;

        public bool CanStartEngineeringCheck { get; set; } = default!;

        public bool CanRTI { get; set; } = default!;

        public bool CanEngineerBTM { get; set; } = default!;

        public bool CanEngineerBTPA { get; set; } = default!;

        public bool CanEngineerBTD { get; set; } = default!;

        public bool CanEngineerBTC { get; set; } = default!;

        public DateTimeOffset RequiredDrawingDate { get; set; }

        public DateTimeOffset ReleaseDate { get; set; }

        public long ModeledById { get; set; }

        public string ModeledBy { get; set; } = default!;

        public long ProductionAssemblyById { get; set; }

        public string ProductionAssemblyBy { get; set; } = default!;

        public long DrafterId { get; set; }

        public string DraftedBy { get; set; } = default!;

        public long DrafterCheckId { get; set; }

        [JsonProperty("checkedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CheckedBy { get; set; } = default!;

        public long EngineerCheckId { get; set; }

        public string EngineerCheckedBy { get; set; } = default!;

        public long CheckingId { get; set; }

        [JsonProperty("checkingBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CheckingBy { get; set; } = default!;

        public string DrawingState { get; set; } = default!;

        [JsonProperty("designInboxId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? DesignInboxId { get; set; }

        [JsonProperty("designInboxIdName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DesignInboxIdName { get; set; } = default!;

        public bool Wip { get; set; } = default!;

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged { get; set; }

        [JsonProperty("markColor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkColor { get; set; } = default!;

        [JsonProperty("markTextColor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MarkTextColor { get; set; } = default!;

        public DateTimeOffset EndOfWeek { get; set; }
    }
}
