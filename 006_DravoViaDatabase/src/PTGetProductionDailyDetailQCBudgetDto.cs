#pragma warning disable // Disable all warnings


namespace DravoVia.Database{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetProductionDailyDetailQCBudgetDto
    {
        private string _budgetCode;
        private string _budgetCodeDescription;
        private double _budgetTotal;
    
        [Newtonsoft.Json.JsonProperty("budgetCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BudgetCode 
        {
            get { return _budgetCode; }
            set 
            {
                if (_budgetCode != value) 
                { 
                    _budgetCode = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("budgetCodeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BudgetCodeDescription 
        {
            get { return _budgetCodeDescription; }
            set 
            {
                if (_budgetCodeDescription != value) 
                { 
                    _budgetCodeDescription = value; 
                } 
            }
        }
    
        public double BudgetTotal 
        {
            get { return _budgetTotal; }
            set 
            {
                if (_budgetTotal != value) 
                { 
                    _budgetTotal = value; 
                } 
            }
        }
    
    }

}
#pragma warning restore  // Re-enable all warnings
