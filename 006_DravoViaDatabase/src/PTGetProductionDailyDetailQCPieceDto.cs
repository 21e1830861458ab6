#pragma warning disable // Disable all warnings


namespace DravoVia.Database{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetProductionDailyDetailQCPieceDto
    {
        private long _manufacturingPieceListId;
        private long _pourId;
        private string _controlNumber;
        private string _productCode;
        private long _dailyPourId;
        private long _dailyPourManufacturingPieceId;
        private System.DateTimeOffset? _dailyPourBatchPourPlanDate;
        private string _dailyPourComment;
        private string _drawingRev;
        private long _woRptId;
        private string _pourWO;
        private long _dailyPourLastChanged;
        private string _readyForConcreteLocalKey;
        private string _bottomCheckInspectorName;
        private string _tensionInspectorName;
        private string _prePourInspectorName;
        private string _postPourInspectorName;
        private System.DateTimeOffset? _bottomCheckStarted;
        private System.DateTimeOffset? _tensionStarted;
        private System.DateTimeOffset? _prePourStarted;
        private System.DateTimeOffset? _postPourStarted;
        private double _bottomCheckElapsed;
        private double _tensionElapsed;
        private double _prePourElapsed;
        private double _postPourElapsed;
        private long _drawingDocId;
        private System.Collections.Generic.ICollection<PTDocIdName> _dravoviaDocs;
        private System.Collections.Generic.ICollection<PTRowCellEmbeddedDiv> _mixCodesDivList;
        private PTRowMetadata _rowMetadata;
    
        [Newtonsoft.Json.JsonProperty("manufacturingPieceListId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceListId 
        {
            get { return _manufacturingPieceListId; }
            set 
            {
                if (_manufacturingPieceListId != value) 
                { 
                    _manufacturingPieceListId = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PourId 
        {
            get { return _pourId; }
            set 
            {
                if (_pourId != value) 
                { 
                    _pourId = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNumber 
        {
            get { return _controlNumber; }
            set 
            {
                if (_controlNumber != value) 
                { 
                    _controlNumber = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode 
        {
            get { return _productCode; }
            set 
            {
                if (_productCode != value) 
                { 
                    _productCode = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("dailyPourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long DailyPourId 
        {
            get { return _dailyPourId; }
            set 
            {
                if (_dailyPourId != value) 
                { 
                    _dailyPourId = value; 
                } 
            }
        }
    
        public long DailyPourManufacturingPieceId 
        {
            get { return _dailyPourManufacturingPieceId; }
            set 
            {
                if (_dailyPourManufacturingPieceId != value) 
                { 
                    _dailyPourManufacturingPieceId = value; 
                } 
            }
        }
    
        public System.DateTimeOffset? DailyPourBatchPourPlanDate 
        {
            get { return _dailyPourBatchPourPlanDate; }
            set 
            {
                if (_dailyPourBatchPourPlanDate != value) 
                { 
                    _dailyPourBatchPourPlanDate = value; 
                } 
            }
        }
    
        public string DailyPourComment 
        {
            get { return _dailyPourComment; }
            set 
            {
                if (_dailyPourComment != value) 
                { 
                    _dailyPourComment = value; 
                } 
            }
        }
    
        public string DrawingRev 
        {
            get { return _drawingRev; }
            set 
            {
                if (_drawingRev != value) 
                { 
                    _drawingRev = value; 
                } 
            }
        }
    
        public long WoRptId 
        {
            get { return _woRptId; }
            set 
            {
                if (_woRptId != value) 
                { 
                    _woRptId = value; 
                } 
            }
        }
    
        public string PourWO 
        {
            get { return _pourWO; }
            set 
            {
                if (_pourWO != value) 
                { 
                    _pourWO = value; 
                } 
            }
        }
    
        public long DailyPourLastChanged 
        {
            get { return _dailyPourLastChanged; }
            set 
            {
                if (_dailyPourLastChanged != value) 
                { 
                    _dailyPourLastChanged = value; 
                } 
            }
        }
    
        public string ReadyForConcreteLocalKey 
        {
            get { return _readyForConcreteLocalKey; }
            set 
            {
                if (_readyForConcreteLocalKey != value) 
                { 
                    _readyForConcreteLocalKey = value; 
                } 
            }
        }
    
        public string BottomCheckInspectorName 
        {
            get { return _bottomCheckInspectorName; }
            set 
            {
                if (_bottomCheckInspectorName != value) 
                { 
                    _bottomCheckInspectorName = value; 
                } 
            }
        }
    
        public string TensionInspectorName 
        {
            get { return _tensionInspectorName; }
            set 
            {
                if (_tensionInspectorName != value) 
                { 
                    _tensionInspectorName = value; 
                } 
            }
        }
    
        public string PrePourInspectorName 
        {
            get { return _prePourInspectorName; }
            set 
            {
                if (_prePourInspectorName != value) 
                { 
                    _prePourInspectorName = value; 
                } 
            }
        }
    
        public string PostPourInspectorName 
        {
            get { return _postPourInspectorName; }
            set 
            {
                if (_postPourInspectorName != value) 
                { 
                    _postPourInspectorName = value; 
                } 
            }
        }
    
        public System.DateTimeOffset? BottomCheckStarted 
        {
            get { return _bottomCheckStarted; }
            set 
            {
                if (_bottomCheckStarted != value) 
                { 
                    _bottomCheckStarted = value; 
                } 
            }
        }
    
        public System.DateTimeOffset? TensionStarted 
        {
            get { return _tensionStarted; }
            set 
            {
                if (_tensionStarted != value) 
                { 
                    _tensionStarted = value; 
                } 
            }
        }
    
        public System.DateTimeOffset? PrePourStarted 
        {
            get { return _prePourStarted; }
            set 
            {
                if (_prePourStarted != value) 
                { 
                    _prePourStarted = value; 
                } 
            }
        }
    
        public System.DateTimeOffset? PostPourStarted 
        {
            get { return _postPourStarted; }
            set 
            {
                if (_postPourStarted != value) 
                { 
                    _postPourStarted = value; 
                } 
            }
        }
    
        public double BottomCheckElapsed 
        {
            get { return _bottomCheckElapsed; }
            set 
            {
                if (_bottomCheckElapsed != value) 
                { 
                    _bottomCheckElapsed = value; 
                } 
            }
        }
    
        public double TensionElapsed 
        {
            get { return _tensionElapsed; }
            set 
            {
                if (_tensionElapsed != value) 
                { 
                    _tensionElapsed = value; 
                } 
            }
        }
    
        public double PrePourElapsed 
        {
            get { return _prePourElapsed; }
            set 
            {
                if (_prePourElapsed != value) 
                { 
                    _prePourElapsed = value; 
                } 
            }
        }
    
        public double PostPourElapsed 
        {
            get { return _postPourElapsed; }
            set 
            {
                if (_postPourElapsed != value) 
                { 
                    _postPourElapsed = value; 
                } 
            }
        }
    
        public long DrawingDocId 
        {
            get { return _drawingDocId; }
            set 
            {
                if (_drawingDocId != value) 
                { 
                    _drawingDocId = value; 
                } 
            }
        }
    
        public System.Collections.Generic.ICollection<PTDocIdName> DravoviaDocs 
        {
            get { return _dravoviaDocs; }
            set 
            {
                if (_dravoviaDocs != value) 
                { 
                    _dravoviaDocs = value; 
                } 
            }
        }
    
        public System.Collections.Generic.ICollection<PTRowCellEmbeddedDiv> MixCodesDivList 
        {
            get { return _mixCodesDivList; }
            set 
            {
                if (_mixCodesDivList != value) 
                { 
                    _mixCodesDivList = value; 
                } 
            }
        }
    
        [Newtonsoft.Json.JsonProperty("rowMetadata", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTRowMetadata RowMetadata 
        {
            get { return _rowMetadata; }
            set 
            {
                if (_rowMetadata != value) 
                { 
                    _rowMetadata = value; 
                } 
            }
        }
    
    }

}
#pragma warning restore  // Re-enable all warnings
