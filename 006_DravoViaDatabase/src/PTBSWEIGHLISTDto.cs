using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBSWEIGHLISTDto
    {
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId { get; set; }

        public int Wlidweighlist { get; set; }

        public string Wlshortname { get; set; }

        public string Wlname { get; set; }

        public string Wldescription { get; set; }

        public double? Wlwcf { get; set; }

        public string Wlremarks { get; set; }

        public DateTimeOffset? Wlupdatedate { get; set; }

        public int? Wlrefconsistencyclass { get; set; }

        public string Wlinstancecode { get; set; }

        public int? Wllocked { get; set; }

        public int Wldeleted { get; set; }

        public int? Wlrefweighlisttype { get; set; }

        public double? Wlair { get; set; }

        public double? Wlyield { get; set; }

        public int? Wlrefunityield { get; set; }

        public string Wlmixermoisturecode { get; set; }

        public int? Wlrefcontgroup { get; set; }

        public int? Wlminmixingtime { get; set; }

        public double? Wlmaxbatchsize { get; set; }

        public int? Wlmaxbatchsizeunit { get; set; }

        public int? Wldefaultprodmethod { get; set; }

        public int? Wlrefslumparea { get; set; }

        public double? Wlslump { get; set; }

        public double? Wlwcfmax { get; set; }

        public int? Wlrefadaptivecorrection { get; set; }

        public int? Wlweighlistmoisture { get; set; }

        public double? Wlreferenzkonsistenz { get; set; }

        public double? Wlreferenzmischerlast { get; set; }

        public double? Wlvorhaltewasser { get; set; }

        public string Wlcaption { get; set; }
    }
}
