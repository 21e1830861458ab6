namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListStackLocatorForTypeDto
    {
        [Newtonsoft.Json.JsonProperty("typeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public string? TypeName { get; set; }

        [Newtonsoft.Json.JsonProperty("eType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public EPTStackLocatorType EType { get; set; } = new EPTStackLocatorType();

        [Newtonsoft.Json.JsonProperty("stackLocators", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public System.Collections.Generic.ICollection<PTManufacturingPieceListStackLocatorDto>? StackLocators { get; set; }
    }
}
