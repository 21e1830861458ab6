
namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetJobProductMasterIdCodeDescrByJobIdsDto 
    {
        private long _id;
        private long _jobId;
        private string? _code;
        private string? _description;
    
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get
            {
                 return _id;
            } 
            
            set 
            {
                _id = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get
            {
                 return _jobId;
            } 
            
            set 
            {
                _jobId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Code
        {
            get
            {
                 return _code;
            } 
            
            set 
            {
                _code = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Description
        {
            get
            {
                 return _description;
            } 
            
            set 
            {
                _description = value;
            }
        }
    
    }
}
