namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTPourImportFileInput
    {
        private int _tenantId;

        private long _editUserId;

        private string _fileName;

        private string _fileContentType;

        private string _fileToken;

        private EImportSource _importSource;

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

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId
        {
            get
            {
                return _editUserId;
            }

            set
            {
                _editUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName
        {
            get
            {
                return _fileName;
            }

            set
            {
                _fileName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("fileContentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileContentType
        {
            get
            {
                return _fileContentType;
            }

            set
            {
                _fileContentType = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("fileToken", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileToken
        {
            get
            {
                return _fileToken;
            }

            set
            {
                _fileToken = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("importSource", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EImportSource ImportSource
        {
            get
            {
                return _importSource;
            }

            set
            {
                _importSource = value;
            }
        }
    }
}
