namespace DravoVia.Database {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTPourImportFileOutput {
        
        private int _tenantId;
        
        private long _editUserId;
        
        private string _fileName;
        
        private string _fileContentType;
        
        private string _fileToken;
        
        private System.Collections.Generic.ICollection<PTPourImportHeaderDto> _pourHeaders;
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId {
            get {
                return this._editUserId;
            }
            set {
                this._editUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName {
            get {
                return this._fileName;
            }
            set {
                this._fileName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fileContentType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileContentType {
            get {
                return this._fileContentType;
            }
            set {
                this._fileContentType = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fileToken", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileToken {
            get {
                return this._fileToken;
            }
            set {
                this._fileToken = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pourHeaders", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTPourImportHeaderDto> PourHeaders {
            get {
                return this._pourHeaders;
            }
            set {
                this._pourHeaders = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDelPourHeaderInput {
        
        private System.Guid _binaryObjectId;
        
        private int _tenantId;
        
        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId {
            get {
                return this._binaryObjectId;
            }
            set {
                this._binaryObjectId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTSetPourHeaderInput {
        
        private System.Nullable<long> _pourHeaderId;
        
        private System.Nullable<System.Guid> _binaryObjectId;
        
        private int _tenantId;
        
        private long _editUserId;

        [Newtonsoft.Json.JsonPropertyAttribute("pourHeaderId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PourHeaderId {
            get {
                return this._pourHeaderId;
            }
            set {
                this._pourHeaderId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BinaryObjectId {
            get {
                return this._binaryObjectId;
            }
            set {
                this._binaryObjectId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId {
            get {
                return this._editUserId;
            }
            set {
                this._editUserId = value;
            }
        }
    }
}
