namespace DravoVia.Database {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionPiecesByJobPieceDto {
        
        private long _id;
        
        private double? _loadNo;
        
        private string _loadInstructions;
        
        private double? _pieceZone;
        
        private double _pieceNo;
        
        private long _markId;
        
        private long _jobId;
        
        private string _jobNumber;
        
        private string _jobDescription;
        
        private string _productCode;
        
        private long _jobProductId;
        
        private long _productMasterId;
        
        private string _markNumber;
        
        private double _concreteWeight;
        
        private long _lastChanged;
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadNo {
            get {
                return this._loadNo;
            }
            set {
                this._loadNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loadInstructions", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadInstructions {
            get {
                return this._loadInstructions;
            }
            set {
                this._loadInstructions = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceZone", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PieceZone {
            get {
                return this._pieceZone;
            }
            set {
                this._pieceZone = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("pieceNo", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceNo {
            get {
                return this._pieceNo;
            }
            set {
                this._pieceNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MarkId {
            get {
                return this._markId;
            }
            set {
                this._markId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId {
            get {
                return this._jobId;
            }
            set {
                this._jobId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber {
            get {
                return this._jobNumber;
            }
            set {
                this._jobNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobDescription", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobDescription {
            get {
                return this._jobDescription;
            }
            set {
                this._jobDescription = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productCode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode {
            get {
                return this._productCode;
            }
            set {
                this._productCode = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductId {
            get {
                return this._jobProductId;
            }
            set {
                this._jobProductId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productMasterId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ProductMasterId {
            get {
                return this._productMasterId;
            }
            set {
                this._productMasterId = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("concreteWeight", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConcreteWeight {
            get {
                return this._concreteWeight;
            }
            set {
                this._concreteWeight = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTErectionLoadsSummaryByJobDto {
        
        private double _maxLoadNo;
        
        private double _maxPieceZone;
        
        private double _maxPieceNo;
        
        [Newtonsoft.Json.JsonPropertyAttribute("maxLoadNo", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaxLoadNo {
            get {
                return this._maxLoadNo;
            }
            set {
                this._maxLoadNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maxPieceZone", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaxPieceZone {
            get {
                return this._maxPieceZone;
            }
            set {
                this._maxPieceZone = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maxPieceNo", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double MaxPieceNo {
            get {
                return this._maxPieceNo;
            }
            set {
                this._maxPieceNo = value;
            }
        }
    }
}
