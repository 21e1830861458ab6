namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceDetailsDto 
    {
        private long _id;
        private long? _erectionPieceId;
        private string? _controlNo;
        private double _pieceNo;
        private System.DateTimeOffset? _releaseDate;
        private System.DateTimeOffset? _plannedDate;
        private System.DateTimeOffset? _actualPourDate;
        private System.DateTimeOffset? _stripDate;
        private System.DateTimeOffset? _stackDate;
        private System.DateTimeOffset? _loadDate;
        private bool _pieceDeliveredOnTime;
        private System.DateTimeOffset? _shipDate;
        private System.DateTimeOffset? _actualErectionSetDate;
        private string? _trailerNumber;
        private double _loadNo;
        private double _toSiteHaulTime;
        private double _toSiteHaulDistance;
        private double _concreteWeight;
        private double _concreteWidth;
        private double _effectiveWidth;
        private double _concreteLength;
        private double _effectiveLength;
        private string? _supervisorName;
        private string? _bedNo;
        private string? _wo;
        private string? _reference;
        private string? _qcStatus;
        private bool? _firstPassYield;
        private string? _qcInspecName3;
        private string? _qcInspecName4;
        private string? _locatorPlant;
        private string? _locatorLot;
        private string? _locator1;
        private string? _locator2;
        private string? _locator3;
        private string? _locator4;
        private string? _setDatesUser;
        private System.DateTimeOffset? _setDatesStartTime;
        private System.DateTimeOffset? _setDatesEndTime;
        private string? _manufacturingComments;
        private string? _reasons;
        private string? _erectionComments;
        private string? _drafterName1;
        private string? _engineerCheckName;
        private string? _drafterCheckName;
        private System.DateTimeOffset? _drawnDate;
        private System.DateTimeOffset? _checkedDate;
        private string? _plantUnits;
        private long _lastChanged;
        private long? _lastChangedErectionPiece;
    
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }

            set { _id = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("erectionPieceId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ErectionPieceId
        {
            get { return _erectionPieceId; }

            set { _erectionPieceId = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo
        {
            get { return _controlNo; }

            set { _controlNo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceNo", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PieceNo
        {
            get { return _pieceNo; }

            set { _pieceNo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("releaseDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReleaseDate
        {
            get { return _releaseDate; }

            set { _releaseDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("plannedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlannedDate
        {
            get { return _plannedDate; }

            set { _plannedDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("actualPourDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualPourDate
        {
            get { return _actualPourDate; }

            set { _actualPourDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("stripDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StripDate
        {
            get { return _stripDate; }

            set { _stripDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("stackDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? StackDate
        {
            get { return _stackDate; }

            set { _stackDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LoadDate
        {
            get { return _loadDate; }

            set { _loadDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("pieceDeliveredOnTime", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PieceDeliveredOnTime
        {
            get { return _pieceDeliveredOnTime; }

            set { _pieceDeliveredOnTime = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("shipDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ShipDate
        {
            get { return _shipDate; }

            set { _shipDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("actualErectionSetDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionSetDate
        {
            get { return _actualErectionSetDate; }

            set { _actualErectionSetDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("trailerNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TrailerNumber
        {
            get { return _trailerNumber; }

            set { _trailerNumber = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("loadNo", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadNo
        {
            get { return _loadNo; }

            set { _loadNo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("toSiteHaulTime", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ToSiteHaulTime
        {
            get { return _toSiteHaulTime; }

            set { _toSiteHaulTime = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("toSiteHaulDistance", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ToSiteHaulDistance
        {
            get { return _toSiteHaulDistance; }

            set { _toSiteHaulDistance = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("concreteWeight", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConcreteWeight
        {
            get { return _concreteWeight; }

            set { _concreteWeight = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("concreteWidth", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConcreteWidth
        {
            get { return _concreteWidth; }

            set { _concreteWidth = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("effectiveWidth", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double EffectiveWidth
        {
            get { return _effectiveWidth; }

            set { _effectiveWidth = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("concreteLength", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ConcreteLength
        {
            get { return _concreteLength; }

            set { _concreteLength = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("effectiveLength", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double EffectiveLength
        {
            get { return _effectiveLength; }

            set { _effectiveLength = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("supervisorName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SupervisorName
        {
            get { return _supervisorName; }

            set { _supervisorName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BedNo
        {
            get { return _bedNo; }

            set { _bedNo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Wo
        {
            get { return _wo; }

            set { _wo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("reference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Reference
        {
            get { return _reference; }

            set { _reference = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcStatus
        {
            get { return _qcStatus; }

            set { _qcStatus = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("firstPassYield", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? FirstPassYield
        {
            get { return _firstPassYield; }

            set { _firstPassYield = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("qcInspecName3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcInspecName3
        {
            get { return _qcInspecName3; }

            set { _qcInspecName3 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("qcInspecName4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? QcInspecName4
        {
            get { return _qcInspecName4; }

            set { _qcInspecName4 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorPlant
        {
            get { return _locatorPlant; }

            set { _locatorPlant = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LocatorLot
        {
            get { return _locatorLot; }

            set { _locatorLot = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator1
        {
            get { return _locator1; }

            set { _locator1 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator2
        {
            get { return _locator2; }

            set { _locator2 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator3
        {
            get { return _locator3; }

            set { _locator3 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Locator4
        {
            get { return _locator4; }

            set { _locator4 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("setDatesUser", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SetDatesUser
        {
            get { return _setDatesUser; }

            set { _setDatesUser = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("setDatesStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? SetDatesStartTime
        {
            get { return _setDatesStartTime; }

            set { _setDatesStartTime = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("setDatesEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? SetDatesEndTime
        {
            get { return _setDatesEndTime; }

            set { _setDatesEndTime = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("manufacturingComments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ManufacturingComments
        {
            get { return _manufacturingComments; }

            set { _manufacturingComments = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("reasons", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Reasons
        {
            get { return _reasons; }

            set { _reasons = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("erectionComments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ErectionComments
        {
            get { return _erectionComments; }

            set { _erectionComments = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("drafterName1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DrafterName1
        {
            get { return _drafterName1; }

            set { _drafterName1 = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("engineerCheckName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EngineerCheckName
        {
            get { return _engineerCheckName; }

            set { _engineerCheckName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("drafterCheckName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DrafterCheckName
        {
            get { return _drafterCheckName; }

            set { _drafterCheckName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("drawnDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DrawnDate
        {
            get { return _drawnDate; }

            set { _drawnDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("checkedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CheckedDate
        {
            get { return _checkedDate; }

            set { _checkedDate = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("plantUnits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PlantUnits
        {
            get { return _plantUnits; }

            set { _plantUnits = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }

            set { _lastChanged = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("lastChangedErectionPiece", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastChangedErectionPiece
        {
            get { return _lastChangedErectionPiece; }

            set { _lastChangedErectionPiece = value; }
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTManufacturingPieceListDisplayInfoDto 
    {
        private string? _controlNo;
        private long _lastChanged;
        private long _id;
        private string? _displayName;
    
        [Newtonsoft.Json.JsonProperty("controlNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ControlNo
        {
            get { return _controlNo; }

            set { _controlNo = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }

            set { _lastChanged = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }

            set { _id = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DisplayName
        {
            get { return _displayName; }

            set { _displayName = value; }
        }
    
    }
}

#pragma warning restore  1591
#pragma warning restore  8073
#pragma warning restore  3016
#pragma warning restore  8603
#pragma warning restore  8604
#pragma warning restore  8625
