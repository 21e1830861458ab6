
namespace DravoVia.Database
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetProductCodesByJobIdDto 
    {
        private string? _productCode;
        private string? _programArea;
        private System.Collections.Generic.ICollection<string>? _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
    
        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode
        {
            get
            {
                 return _productCode;
            } 
            
            set 
            {
                _productCode = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProgramArea
        {
            get
            {
                 return _programArea;
            } 
            
            set 
            {
                _programArea = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors
        {
            get
            {
                 return _errors;
            } 
            
            set 
            {
                _errors = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get
            {
                 return _isPTSqlError;
            } 
            
            set 
            {
                _isPTSqlError = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                 return _tenantId;
            } 
            
            set 
            {
                _tenantId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get
            {
                 return _isDeleted;
            } 
            
            set 
            {
                _isDeleted = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get
            {
                 return _userId;
            } 
            
            set 
            {
                _userId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get
            {
                 return _lastChanged;
            } 
            
            set 
            {
                _lastChanged = value;
            }
        }
    
        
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
    
    }
}
