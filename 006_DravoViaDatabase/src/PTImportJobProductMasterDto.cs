namespace DravoVia.Database
{

    using System = global::System;

#nullable enable
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportJobProductMasterDto 
    {
        private string? _jobNumber;

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? JobNumber
        {
            get 
            { 
                return _jobNumber; 
            }
        
            set 
            {
                if (_jobNumber != value)
                {
                    _jobNumber = value;
                }
            }
        }
        
        private string? _productCode;

        [Newtonsoft.Json.JsonProperty("productCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProductCode
        {
            get 
            { 
                return _productCode; 
            }
        
            set 
            {
                if (_productCode != value)
                {
                    _productCode = value;
                }
            }
        }
        
        private long _ptJobId;

        [Newtonsoft.Json.JsonProperty("ptJobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PtJobId
        {
            get 
            { 
                return _ptJobId; 
            }
        
            set 
            {
                if (_ptJobId != value)
                {
                    _ptJobId = value;
                }
            }
        }
        
        private long _ptProductMasterId;

        [Newtonsoft.Json.JsonProperty("ptProductMasterId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PtProductMasterId
        {
            get 
            { 
                return _ptProductMasterId; 
            }
        
            set 
            {
                if (_ptProductMasterId != value)
                {
                    _ptProductMasterId = value;
                }
            }
        }
        
        private int _pieces;

        [Newtonsoft.Json.JsonProperty("pieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Pieces
        {
            get 
            { 
                return _pieces; 
            }
        
            set 
            {
                if (_pieces != value)
                {
                    _pieces = value;
                }
            }
        }
        
        private double _price;

        [Newtonsoft.Json.JsonProperty("price", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Price
        {
            get 
            { 
                return _price; 
            }
        
            set 
            {
                if (_price != value)
                {
                    _price = value;
                }
            }
        }
        
        private double _priceQty;

        [Newtonsoft.Json.JsonProperty("priceQty", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PriceQty
        {
            get 
            { 
                return _priceQty; 
            }
        
            set 
            {
                if (_priceQty != value)
                {
                    _priceQty = value;
                }
            }
        }
        
        private double _estYards;

        [Newtonsoft.Json.JsonProperty("estYards", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double EstYards
        {
            get 
            { 
                return _estYards; 
            }
        
            set 
            {
                if (_estYards != value)
                {
                    _estYards = value;
                }
            }
        }
        
        private int _estPours;

        [Newtonsoft.Json.JsonProperty("estPours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EstPours
        {
            get 
            { 
                return _estPours; 
            }
        
            set 
            {
                if (_estPours != value)
                {
                    _estPours = value;
                }
            }
        }
        
        private int _estLoads;

        [Newtonsoft.Json.JsonProperty("estLoads", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EstLoads
        {
            get 
            { 
                return _estLoads; 
            }
        
            set 
            {
                if (_estLoads != value)
                {
                    _estLoads = value;
                }
            }
        }
        
        private int _engPieces;

        [Newtonsoft.Json.JsonProperty("engPieces", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngPieces
        {
            get 
            { 
                return _engPieces; 
            }
        
            set 
            {
                if (_engPieces != value)
                {
                    _engPieces = value;
                }
            }
        }
        
        private double _engYards;

        [Newtonsoft.Json.JsonProperty("engYards", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double EngYards
        {
            get 
            { 
                return _engYards; 
            }
        
            set 
            {
                if (_engYards != value)
                {
                    _engYards = value;
                }
            }
        }
        
        private int _engPours;

        [Newtonsoft.Json.JsonProperty("engPours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngPours
        {
            get 
            { 
                return _engPours; 
            }
        
            set 
            {
                if (_engPours != value)
                {
                    _engPours = value;
                }
            }
        }
        
        private int _engLoads;

        [Newtonsoft.Json.JsonProperty("engLoads", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngLoads
        {
            get 
            { 
                return _engLoads; 
            }
        
            set 
            {
                if (_engLoads != value)
                {
                    _engLoads = value;
                }
            }
        }
        
        private double _engQty;

        [Newtonsoft.Json.JsonProperty("engQty", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double EngQty
        {
            get 
            { 
                return _engQty; 
            }
        
            set 
            {
                if (_engQty != value)
                {
                    _engQty = value;
                }
            }
        }
        
        private double? _pieceDetailBudgetHour;

        [Newtonsoft.Json.JsonProperty("pieceDetailBudgetHour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PieceDetailBudgetHour
        {
            get 
            { 
                return _pieceDetailBudgetHour; 
            }
        
            set 
            {
                if (_pieceDetailBudgetHour != value)
                {
                    _pieceDetailBudgetHour = value;
                }
            }
        }
        
        private System.DateTimeOffset? _productionStartDate;

        [Newtonsoft.Json.JsonProperty("productionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ProductionStartDate
        {
            get 
            { 
                return _productionStartDate; 
            }
        
            set 
            {
                if (_productionStartDate != value)
                {
                    _productionStartDate = value;
                }
            }
        }
        
        private int _individualsLeadTimeDays;

        [Newtonsoft.Json.JsonProperty("individualsLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IndividualsLeadTimeDays
        {
            get 
            { 
                return _individualsLeadTimeDays; 
            }
        
            set 
            {
                if (_individualsLeadTimeDays != value)
                {
                    _individualsLeadTimeDays = value;
                }
            }
        }
        
        private System.DateTimeOffset? _actualIndividualsDate;

        [Newtonsoft.Json.JsonProperty("actualIndividualsDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualIndividualsDate
        {
            get 
            { 
                return _actualIndividualsDate; 
            }
        
            set 
            {
                if (_actualIndividualsDate != value)
                {
                    _actualIndividualsDate = value;
                }
            }
        }
        
        private int _individualDrawingsRequired;

        [Newtonsoft.Json.JsonProperty("individualDrawingsRequired", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IndividualDrawingsRequired
        {
            get 
            { 
                return _individualDrawingsRequired; 
            }
        
            set 
            {
                if (_individualDrawingsRequired != value)
                {
                    _individualDrawingsRequired = value;
                }
            }
        }
        
        private double _craneHours;

        [Newtonsoft.Json.JsonProperty("craneHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CraneHours
        {
            get 
            { 
                return _craneHours; 
            }
        
            set 
            {
                if (_craneHours != value)
                {
                    _craneHours = value;
                }
            }
        }
        
        private string? _markPrefix;

        [Newtonsoft.Json.JsonProperty("markPrefix", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MarkPrefix
        {
            get 
            { 
                return _markPrefix; 
            }
        
            set 
            {
                if (_markPrefix != value)
                {
                    _markPrefix = value;
                }
            }
        }
        
        private int _startMarkRange;

        [Newtonsoft.Json.JsonProperty("startMarkRange", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int StartMarkRange
        {
            get 
            { 
                return _startMarkRange; 
            }
        
            set 
            {
                if (_startMarkRange != value)
                {
                    _startMarkRange = value;
                }
            }
        }
        
        private int _endMarkRange;

        [Newtonsoft.Json.JsonProperty("endMarkRange", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EndMarkRange
        {
            get 
            { 
                return _endMarkRange; 
            }
        
            set 
            {
                if (_endMarkRange != value)
                {
                    _endMarkRange = value;
                }
            }
        }
        
        private int _masterPourWO;

        [Newtonsoft.Json.JsonProperty("masterPourWO", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int MasterPourWO
        {
            get 
            { 
                return _masterPourWO; 
            }
        
            set 
            {
                if (_masterPourWO != value)
                {
                    _masterPourWO = value;
                }
            }
        }
        
        private int _advancedBOMLeadTimeDays;

        [Newtonsoft.Json.JsonProperty("advancedBOMLeadTimeDays", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int AdvancedBOMLeadTimeDays
        {
            get 
            { 
                return _advancedBOMLeadTimeDays; 
            }
        
            set 
            {
                if (_advancedBOMLeadTimeDays != value)
                {
                    _advancedBOMLeadTimeDays = value;
                }
            }
        }
        
        private System.DateTimeOffset? _actualAdvancedBOMDate;

        [Newtonsoft.Json.JsonProperty("actualAdvancedBOMDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualAdvancedBOMDate
        {
            get 
            { 
                return _actualAdvancedBOMDate; 
            }
        
            set 
            {
                if (_actualAdvancedBOMDate != value)
                {
                    _actualAdvancedBOMDate = value;
                }
            }
        }
        
        private double _camberQCPourPerCent;

        [Newtonsoft.Json.JsonProperty("camberQCPourPerCent", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CamberQCPourPerCent
        {
            get 
            { 
                return _camberQCPourPerCent; 
            }
        
            set 
            {
                if (_camberQCPourPerCent != value)
                {
                    _camberQCPourPerCent = value;
                }
            }
        }
        
        private string? _disableMPTMarkDrawings;

        [Newtonsoft.Json.JsonProperty("disableMPTMarkDrawings", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DisableMPTMarkDrawings
        {
            get 
            { 
                return _disableMPTMarkDrawings; 
            }
        
            set 
            {
                if (_disableMPTMarkDrawings != value)
                {
                    _disableMPTMarkDrawings = value;
                }
            }
        }
        
        private double? _laborPerPour;

        [Newtonsoft.Json.JsonProperty("laborPerPour", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LaborPerPour
        {
            get 
            { 
                return _laborPerPour; 
            }
        
            set 
            {
                if (_laborPerPour != value)
                {
                    _laborPerPour = value;
                }
            }
        }
        
        private double? _estimatedConcrete;

        [Newtonsoft.Json.JsonProperty("estimatedConcrete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? EstimatedConcrete
        {
            get 
            { 
                return _estimatedConcrete; 
            }
        
            set 
            {
                if (_estimatedConcrete != value)
                {
                    _estimatedConcrete = value;
                }
            }
        }
        
        private double? _actualPieces;

        [Newtonsoft.Json.JsonProperty("actualPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? ActualPieces
        {
            get 
            { 
                return _actualPieces; 
            }
        
            set 
            {
                if (_actualPieces != value)
                {
                    _actualPieces = value;
                }
            }
        }
        
        private double? _loadingHours;

        [Newtonsoft.Json.JsonProperty("loadingHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? LoadingHours
        {
            get 
            { 
                return _loadingHours; 
            }
        
            set 
            {
                if (_loadingHours != value)
                {
                    _loadingHours = value;
                }
            }
        }
        
        private double? _stackingHours;

        [Newtonsoft.Json.JsonProperty("stackingHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? StackingHours
        {
            get 
            { 
                return _stackingHours; 
            }
        
            set 
            {
                if (_stackingHours != value)
                {
                    _stackingHours = value;
                }
            }
        }
        
        private double? _designAirPercent;

        [Newtonsoft.Json.JsonProperty("designAirPercent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DesignAirPercent
        {
            get 
            { 
                return _designAirPercent; 
            }
        
            set 
            {
                if (_designAirPercent != value)
                {
                    _designAirPercent = value;
                }
            }
        }
        
        private long? _uomId;

        [Newtonsoft.Json.JsonProperty("uomId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? UomId
        {
            get 
            { 
                return _uomId; 
            }
        
            set 
            {
                if (_uomId != value)
                {
                    _uomId = value;
                }
            }
        }
        
        private string? _uom;

        [Newtonsoft.Json.JsonProperty("uom", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Uom
        {
            get 
            { 
                return _uom; 
            }
        
            set 
            {
                if (_uom != value)
                {
                    _uom = value;
                }
            }
        }
        
        private string? _userCField1;

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField1
        {
            get 
            { 
                return _userCField1; 
            }
        
            set 
            {
                if (_userCField1 != value)
                {
                    _userCField1 = value;
                }
            }
        }
        
        private string? _userCField2;

        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField2
        {
            get 
            { 
                return _userCField2; 
            }
        
            set 
            {
                if (_userCField2 != value)
                {
                    _userCField2 = value;
                }
            }
        }
        
        private string? _userCField3;

        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField3
        {
            get 
            { 
                return _userCField3; 
            }
        
            set 
            {
                if (_userCField3 != value)
                {
                    _userCField3 = value;
                }
            }
        }
        
        private string? _userCField4;

        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField4
        {
            get 
            { 
                return _userCField4; 
            }
        
            set 
            {
                if (_userCField4 != value)
                {
                    _userCField4 = value;
                }
            }
        }
        
        private string? _userCField5;

        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField5
        {
            get 
            { 
                return _userCField5; 
            }
        
            set 
            {
                if (_userCField5 != value)
                {
                    _userCField5 = value;
                }
            }
        }
        
        private string? _userCField6;

        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField6
        {
            get 
            { 
                return _userCField6; 
            }
        
            set 
            {
                if (_userCField6 != value)
                {
                    _userCField6 = value;
                }
            }
        }
        
        private string? _userCField7;

        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField7
        {
            get 
            { 
                return _userCField7; 
            }
        
            set 
            {
                if (_userCField7 != value)
                {
                    _userCField7 = value;
                }
            }
        }
        
        private string? _userCField8;

        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField8
        {
            get 
            { 
                return _userCField8; 
            }
        
            set 
            {
                if (_userCField8 != value)
                {
                    _userCField8 = value;
                }
            }
        }
        
        private string? _userCField9;

        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField9
        {
            get 
            { 
                return _userCField9; 
            }
        
            set 
            {
                if (_userCField9 != value)
                {
                    _userCField9 = value;
                }
            }
        }
        
        private string? _userCField10;

        [Newtonsoft.Json.JsonProperty("userCField10", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField10
        {
            get 
            { 
                return _userCField10; 
            }
        
            set 
            {
                if (_userCField10 != value)
                {
                    _userCField10 = value;
                }
            }
        }
        
        private int? _userIField1;

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1
        {
            get 
            { 
                return _userIField1; 
            }
        
            set 
            {
                if (_userIField1 != value)
                {
                    _userIField1 = value;
                }
            }
        }
        
        private int? _userIField2;

        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2
        {
            get 
            { 
                return _userIField2; 
            }
        
            set 
            {
                if (_userIField2 != value)
                {
                    _userIField2 = value;
                }
            }
        }
        
        private int? _userIField3;

        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3
        {
            get 
            { 
                return _userIField3; 
            }
        
            set 
            {
                if (_userIField3 != value)
                {
                    _userIField3 = value;
                }
            }
        }
        
        private double? _userDblField1;

        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1
        {
            get 
            { 
                return _userDblField1; 
            }
        
            set 
            {
                if (_userDblField1 != value)
                {
                    _userDblField1 = value;
                }
            }
        }
        
        private double? _userDblField2;

        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2
        {
            get 
            { 
                return _userDblField2; 
            }
        
            set 
            {
                if (_userDblField2 != value)
                {
                    _userDblField2 = value;
                }
            }
        }
        
        private double? _userDblField3;

        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3
        {
            get 
            { 
                return _userDblField3; 
            }
        
            set 
            {
                if (_userDblField3 != value)
                {
                    _userDblField3 = value;
                }
            }
        }
        
        private double? _userDblField4;

        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4
        {
            get 
            { 
                return _userDblField4; 
            }
        
            set 
            {
                if (_userDblField4 != value)
                {
                    _userDblField4 = value;
                }
            }
        }
        
        private double? _userDblField5;

        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5
        {
            get 
            { 
                return _userDblField5; 
            }
        
            set 
            {
                if (_userDblField5 != value)
                {
                    _userDblField5 = value;
                }
            }
        }
        
        private double? _userDblField6;

        [Newtonsoft.Json.JsonProperty("userDblField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField6
        {
            get 
            { 
                return _userDblField6; 
            }
        
            set 
            {
                if (_userDblField6 != value)
                {
                    _userDblField6 = value;
                }
            }
        }
        
        private double? _userDblField7;

        [Newtonsoft.Json.JsonProperty("userDblField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField7
        {
            get 
            { 
                return _userDblField7; 
            }
        
            set 
            {
                if (_userDblField7 != value)
                {
                    _userDblField7 = value;
                }
            }
        }
        
        private double? _userDblField8;

        [Newtonsoft.Json.JsonProperty("userDblField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField8
        {
            get 
            { 
                return _userDblField8; 
            }
        
            set 
            {
                if (_userDblField8 != value)
                {
                    _userDblField8 = value;
                }
            }
        }
        
        private double? _userDblField9;

        [Newtonsoft.Json.JsonProperty("userDblField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField9
        {
            get 
            { 
                return _userDblField9; 
            }
        
            set 
            {
                if (_userDblField9 != value)
                {
                    _userDblField9 = value;
                }
            }
        }
        
        private long _jobProductAddedId;

        [Newtonsoft.Json.JsonProperty("jobProductAddedId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobProductAddedId
        {
            get 
            { 
                return _jobProductAddedId; 
            }
        
            set 
            {
                if (_jobProductAddedId != value)
                {
                    _jobProductAddedId = value;
                }
            }
        }
        
        private System.Guid _binaryObjectId;

        [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId
        {
            get 
            { 
                return _binaryObjectId; 
            }
        
            set 
            {
                if (_binaryObjectId != value)
                {
                    _binaryObjectId = value;
                }
            }
        }
        
        private string? _binaryObjectDescription;

        [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BinaryObjectDescription
        {
            get 
            { 
                return _binaryObjectDescription; 
            }
        
            set 
            {
                if (_binaryObjectDescription != value)
                {
                    _binaryObjectDescription = value;
                }
            }
        }
        
        private string? _sheetName;

        [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SheetName
        {
            get 
            { 
                return _sheetName; 
            }
        
            set 
            {
                if (_sheetName != value)
                {
                    _sheetName = value;
                }
            }
        }
        
        private System.Collections.Generic.ICollection<string>? _sheets;

        [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Sheets
        {
            get 
            { 
                return _sheets; 
            }
        
            set 
            {
                if (_sheets != value)
                {
                    _sheets = value;
                }
            }
        }
        
        private System.Collections.Generic.ICollection<string>? _headers;

        [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Headers
        {
            get 
            { 
                return _headers; 
            }
        
            set 
            {
                if (_headers != value)
                {
                    _headers = value;
                }
            }
        }
        
        private System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? _colLayout;

        [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? ColLayout
        {
            get 
            { 
                return _colLayout; 
            }
        
            set 
            {
                if (_colLayout != value)
                {
                    _colLayout = value;
                }
            }
        }
        
        private PTNAVCustomFormRowsDto? _importCustomForm;

        [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto? ImportCustomForm
        {
            get 
            { 
                return _importCustomForm; 
            }
        
            set 
            {
                if (_importCustomForm != value)
                {
                    _importCustomForm = value;
                }
            }
        }
        
        private string? _exception;

        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Exception
        {
            get 
            { 
                return _exception; 
            }
        
            set 
            {
                if (_exception != value)
                {
                    _exception = value;
                }
            }
        }
        
        private System.Collections.Generic.ICollection<string>? _importedColumns;

        [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? ImportedColumns
        {
            get 
            { 
                return _importedColumns; 
            }
        
            set 
            {
                if (_importedColumns != value)
                {
                    _importedColumns = value;
                }
            }
        }
        
        private long _id;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get 
            { 
                return _id; 
            }
        
            set 
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }
        
        private int _tenantId;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get 
            { 
                return _tenantId; 
            }
        
            set 
            {
                if (_tenantId != value)
                {
                    _tenantId = value;
                }
            }
        }
        
        private long _userId;

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get 
            { 
                return _userId; 
            }
        
            set 
            {
                if (_userId != value)
                {
                    _userId = value;
                }
            }
        }
        
        private string? _programArea;

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProgramArea
        {
            get 
            { 
                return _programArea; 
            }
        
            set 
            {
                if (_programArea != value)
                {
                    _programArea = value;
                }
            }
        }
        
        private long _lastChanged;

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get 
            { 
                return _lastChanged; 
            }
        
            set 
            {
                if (_lastChanged != value)
                {
                    _lastChanged = value;
                }
            }
        }
        
        private System.Collections.Generic.ICollection<string>? _errors;

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors
        {
            get 
            { 
                return _errors; 
            }
        
            set 
            {
                if (_errors != value)
                {
                    _errors = value;
                }
            }
        }
        
        private bool _isPTSqlError;

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get 
            { 
                return _isPTSqlError; 
            }
        
            set 
            {
                if (_isPTSqlError != value)
                {
                    _isPTSqlError = value;
                }
            }
        }
        
    }

#pragma warning restore  1591

}
