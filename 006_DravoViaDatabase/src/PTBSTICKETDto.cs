using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBSTICKETDto
    {
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId { get; set; }

        public int Tcidticket { get; set; }

        public double? Tcvaluewanted { get; set; }

        public double? Tcvalueonticket { get; set; }

        public DateTimeOffset? Tctimestart { get; set; }

        public DateTimeOffset? Tctimeready { get; set; }

        public string Tcmixercode { get; set; }

        public string Tcticketman { get; set; }

        public string Tcweighlistcode { get; set; }

        public int? Tcrefproduct { get; set; }

        public int? Tcrefunitvalue { get; set; }

        public int? Tcrefcolormix { get; set; }

        public string Tcorderreference { get; set; }

        public int? Tchostticket { get; set; }

        public int? Tcrefslumparea { get; set; }

        public double? Tcslump { get; set; }

        public int? Tcrefproductionorder { get; set; }

        public int? Tcrefproductionentity { get; set; }

        public double? Tcproductamountrealised { get; set; }

        public string Tccustomername { get; set; }

        public string Tcprojectname { get; set; }

        public double? Tcreferenzkonsistenz { get; set; }

        public double? Tcreferenzmischerlast { get; set; }

        public int? Tccustomer { get; set; }

        public int? Tccustomerjob { get; set; }

        public int? Tctruck { get; set; }

        public int? Tcdriver { get; set; }
    }
}
