using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DravoVia.Database
{
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTCreateUpdatePourBOMDetailInput
	{
		[JsonProperty("pourId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public long PourId { get; set; }
		[JsonProperty("reset", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public bool Reset { get; set; }
		[JsonProperty("count", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int Count { get; set; }
		[JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int TenantId { get; set; }
		[JsonProperty("editUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public long EditUserId { get; set; }
	}
}
