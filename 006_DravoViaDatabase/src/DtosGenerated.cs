
namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTUpdateManufacturingPieceListStripPourDto 
    {
        private System.Nullable<System.DateTimeOffset> _stripDate;
        private string _programArea;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
    
        [Newtonsoft.Json.JsonProperty("stripDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> StripDate
        {
            get { return _stripDate; }
            set { _stripDate = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
    /// <summary>
/// DTO for Manufacturing QC status information
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTManufacturingPieceListQCStatusDto 
{
    private long _id;
    private System.Nullable<long> _erectionPieceId;
    private string _plant;
    private string _controlNo;
    private System.Nullable<bool> _firstPassYield;
    private EPTManufacturingFirstPassYield _eFirstPassYield;
    private System.Nullable<long> _qcStatusId;
    private System.Nullable<long> _qcInspecId1;
    private System.Nullable<long> _qcInspecId2;
    private System.Nullable<long> _qcInspecId3;
    private System.Nullable<long> _qcInspecId4;
    private System.Nullable<long> _reasonId;
    private string _comment;
    private long _lastChanged;
    private System.Nullable<long> _lastChangedErectionPiece;
    
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id
    {
        get { return _id; }
        set { _id = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("erectionPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> ErectionPieceId
    {
        get { return _erectionPieceId; }
        set { _erectionPieceId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string Plant
    {
        get { return _plant; }
        set { _plant = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ControlNo
    {
        get { return _controlNo; }
        set { _controlNo = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> FirstPassYield
    {
        get { return _firstPassYield; }
        set { _firstPassYield = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("eFirstPassYield", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public EPTManufacturingFirstPassYield EFirstPassYield
    {
        get { return _eFirstPassYield; }
        set { _eFirstPassYield = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> QcStatusId
    {
        get { return _qcStatusId; }
        set { _qcStatusId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("qcInspecId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> QcInspecId1
    {
        get { return _qcInspecId1; }
        set { _qcInspecId1 = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("qcInspecId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> QcInspecId2
    {
        get { return _qcInspecId2; }
        set { _qcInspecId2 = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("qcInspecId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> QcInspecId3
    {
        get { return _qcInspecId3; }
        set { _qcInspecId3 = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("qcInspecId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> QcInspecId4
    {
        get { return _qcInspecId4; }
        set { _qcInspecId4 = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("reasonId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> ReasonId
    {
        get { return _reasonId; }
        set { _reasonId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string Comment
    {
        get { return _comment; }
        set { _comment = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged
    {
        get { return _lastChanged; }
        set { _lastChanged = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("lastChangedErectionPiece", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> LastChangedErectionPiece
    {
        get { return _lastChangedErectionPiece; }
        set { _lastChangedErectionPiece = value; }
    }
}
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListByPourJobProductDto 
    {
        private string _controlNo;
        private string _qcTextColor;
        private string _qcStatus;
        private string _programArea;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
    
        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ControlNo
        {
            get { return _controlNo; }
            set { _controlNo = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("qcTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcTextColor
        {
            get { return _qcTextColor; }
            set { _qcTextColor = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcStatus
        {
            get { return _qcStatus; }
            set { _qcStatus = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }
    
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
    /// <summary>
/// DTO for Control Numbers
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTGetControlNumbersBySearchTextDto 
{
    private long _pieceId;
    private long _pourId;
    private long _jobId;
    private long _productMasterId;
    private long _jobProductMasterId;
    private System.Nullable<long> _drawingId;
    private string _controlNumber;
    private System.Nullable<double> _loadNumber;
    
    [Newtonsoft.Json.JsonProperty("pieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PieceId
    {
        get { return _pieceId; }
        set { _pieceId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long PourId
    {
        get { return _pourId; }
        set { _pourId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long JobId
    {
        get { return _jobId; }
        set { _jobId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("productMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long ProductMasterId
    {
        get { return _productMasterId; }
        set { _productMasterId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("jobProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long JobProductMasterId
    {
        get { return _jobProductMasterId; }
        set { _jobProductMasterId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("drawingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> DrawingId
    {
        get { return _drawingId; }
        set { _drawingId = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ControlNumber
    {
        get { return _controlNumber; }
        set { _controlNumber = value; }
    }
    
    [Newtonsoft.Json.JsonProperty("loadNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<double> LoadNumber
    {
        get { return _loadNumber; }
        set { _loadNumber = value; }
    }
}
}
