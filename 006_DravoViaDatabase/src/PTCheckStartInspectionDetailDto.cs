using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]


    public class PTCheckStartInspectionDetailDto
    {
        private System.Collections.Generic.ICollection<long> _manufacturingPieceListIds = new System.Collections.ObjectModel.Collection<long>();

        [Newtonsoft.Json.JsonProperty("manufacturingPieceListIds", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<long> ManufacturingPieceListIds
        {
            get { return _manufacturingPieceListIds; }
            set { _manufacturingPieceListIds = value; }
        }

        [Newtonsoft.Json.JsonProperty("qcStatusTypeId", Required = Newtonsoft.Json.Required.Always)]
        public long QcStatusTypeId { get; set; }

        [Newtonsoft.Json.JsonProperty("qcInspecId", Required = Newtonsoft.Json.Required.Always)]
        public long QcInspecId { get; set; }

        [Newtonsoft.Json.JsonProperty("notificationIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> NotificationIds { get; set; }

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.Always)]
        public long EditUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always)]
        public long LastChanged { get; set; }

        [Newtonsoft.Json.JsonProperty("qcCheckStarted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool QcCheckStarted { get; set; }
    }
}
