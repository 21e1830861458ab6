using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using DravoVia.API;
namespace DravoVia.Database
{
    /// <summary>
    /// Data transfer object for the PT_UpdateManufacturingPieceListDetail API.
    /// </summary>
#pragma warning disable
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTUpdateManufacturingPieceListDetailDto
    {
        [Newtonsoft.Json.JsonProperty("manufacturingPieceListId", Required = Newtonsoft.Json.Required.Always)]
        public long ManufacturingPieceListId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusTypeId", Required = Newtonsoft.Json.Required.Always)]
        public long QcStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.Always)]
        public long QcStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspecId", Required = Newtonsoft.Json.Required.Always)]
        public long QcInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(400)]
        public string QcComment { get; set; }

        [Newtonsoft.Json.JsonProperty("fpy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Fpy { get; set; }

        [Newtonsoft.Json.JsonProperty("camberQCValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CamberQCValue { get; set; }

        [Newtonsoft.Json.JsonProperty("yardWorkCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkCompleted { get; set; }

        [Newtonsoft.Json.JsonProperty("yardWorkInspected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkInspected { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedYellowId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedYellowId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedFromGreenId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedFromGreenId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcStatusUpdatedGreenFromYellowId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusUpdatedGreenFromYellowId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspectorUpdatedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcInspectorUpdatedId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcTensionCheckStartedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcTensionCheckStartedId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcPrePourConcreteDataId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcPrePourConcreteDataId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcPrePourQCCompleteNotificationStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcPrePourQCCompleteNotificationStatusId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcCommentChangeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcCommentChangeId { get; set; }

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.Always)]
        public long EditUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("throwException", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ThrowException { get; set; }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get; set; }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
    }
}
#pragma warning restore
