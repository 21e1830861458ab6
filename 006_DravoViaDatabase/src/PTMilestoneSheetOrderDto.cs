namespace DravoVia.Database
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Contains the order of a milestone sheet.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTMilestoneSheetOrderDto 
    {
        private long _id;
        private double _sheetOrder;
        private long _key;
        private double _value;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Newtonsoft.Json.JsonProperty("sheetOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double SheetOrder
        {
            get { return _sheetOrder; }
            set { _sheetOrder = value; }
        }

        [Newtonsoft.Json.JsonProperty("key", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Key
        {
            get { return _key; }
            set { _key = value; }
        }

        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    #pragma warning restore // Enable all warnings
}
