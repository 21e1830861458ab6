namespace DravoVia.Database {
    /// <summary>
    /// This DTO is used specifically for PT One Piece Pours. It is smaller that the
    /// standard PourDto to avoid serializing the ~200 parameters that comprise the ~200
    /// columns in the legacy output tables SysErectPOTwin and SysCastPOTwin, most of which
    /// are unused in our inegration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTOnePiecePourDto {
        
        private string _pourType;
        
        private long _pourId;
        
        private string _jobNo;
        
        private string _prodCode;
        
        private long _jobProdId;
        
        private long _markId;
        
        private string _markNumber;
        
        private long _lastChanged;
        
        /// <summary>
        /// ErectPour or CastPour
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("pourType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourType {
            get {
                return this._pourType;
            }
            set {
                this._pourType = value;
            }
        }
        
        /// <summary>
        /// Value of Id field in the ErectPour / CastPour table in PowerTRAXX
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("pourId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourId {
            get {
                return this._pourId;
            }
            set {
                this._pourId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo {
            get {
                return this._jobNo;
            }
            set {
                this._jobNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("prodCode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProdCode {
            get {
                return this._prodCode;
            }
            set {
                this._prodCode = value;
            }
        }
        
        /// <summary>
        /// Value of the Id field in the table JobProd in PowerTRAXX. If the JobProd record
        /// is deleted then this value will be zero.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("jobProdId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProdId {
            get {
                return this._jobProdId;
            }
            set {
                this._jobProdId = value;
            }
        }
        
        /// <summary>
        /// Value of the MarkId field in the table JobProd in PowerTRAXX, zero denotes a
        /// filler piece.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId {
            get {
                return this._markId;
            }
            set {
                this._markId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarkNumber {
            get {
                return this._markNumber;
            }
            set {
                this._markNumber = value;
            }
        }
        
        /// <summary>
        /// Retained for backwards compatibiity in the case the DTO is used
        /// for Json Deserialzation
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return this._lastChanged;
            }
            set {
                this._lastChanged = value;
            }
        }
    }
}
