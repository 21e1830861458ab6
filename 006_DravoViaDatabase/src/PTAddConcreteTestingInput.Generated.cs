namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTAddConcreteTestingInput
    {
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("importSource", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EConcreteTestingImportSource ImportSource { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("importDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTConcreteTestingImportDto> ImportDetails { get; set; }
    }
}
