
namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTJobProductMasterAuditDto 
    {
        private long _id;
        private long _jobProductMasterId;
        private string? _resourceName;
        private string? _resourceAlias;
        private string? _oldValue;
        private string? _newValue;
        private System.DateTimeOffset _creationTime;
        private string? _userName;
    
        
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
    
        
        [Newtonsoft.Json.JsonProperty("jobProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductMasterId
        {
            get
            {
                 return _jobProductMasterId;
            } 
            
            set 
            {
                _jobProductMasterId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("resourceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ResourceName
        {
            get
            {
                 return _resourceName;
            } 
            
            set 
            {
                _resourceName = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("resourceAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ResourceAlias
        {
            get
            {
                 return _resourceAlias;
            } 
            
            set 
            {
                _resourceAlias = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("oldValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? OldValue
        {
            get
            {
                 return _oldValue;
            } 
            
            set 
            {
                _oldValue = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("newValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NewValue
        {
            get
            {
                 return _newValue;
            } 
            
            set 
            {
                _newValue = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime
        {
            get
            {
                 return _creationTime;
            } 
            
            set 
            {
                _creationTime = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserName
        {
            get
            {
                 return _userName;
            } 
            
            set 
            {
                _userName = value;
            }
        }
    
    }
}
