using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBSPRODUCTIONDto
    {
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId { get; set; }

        public int Phidproduction { get; set; }

        public string Phshortname { get; set; }

        public string Phname { get; set; }

        public string Phremark { get; set; }

        public int? Phparts { get; set; }

        public int? Phrefsequence { get; set; }

        public int? Phlocked { get; set; }

        public int Phdeleted { get; set; }

        public double? Phmaxbatchsize { get; set; }

        public int? Phrefunitbatchsize { get; set; }

        public double? Phminbatchsize { get; set; }

        public string Phcaption { get; set; }
    }
}
