using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetMyTimeCalculatedSummaryDto
    {
        [JsonProperty("isSubmitted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSubmitted { get; set; }

        [JsonProperty("day", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Day { get; set; }

        [JsonProperty("hours", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Hours { get; set; }

    }
}
