namespace DravoVia.Database
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionPiecesGetAllLoadNumbersForWidgettDto 
    {
        [Newtonsoft.Json.JsonProperty("totalNoOfPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TotalNoOfPieces { get; set; }
    
        [Newtonsoft.Json.JsonProperty("loadNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo { get; set; }
    
    }

}

#pragma warning restore  // Enable all warnings
