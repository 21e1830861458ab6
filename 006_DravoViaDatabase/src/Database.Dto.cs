using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBSMATERIALDto
    {
        private int _tenantId;
        private string _batchPlant;
        private long _batchPlantId;
        private int _maidmaterial;
        private string _mashortname;
        private string _maname;
        private string _maremarks;
        private int? _malocked;
        private int _madeleted;
        private string _madescription;
        private string _masupplier;
        private string _masource;
        private double? _maprice;
        private int? _maprecision;
        private int? _marefmaterialtype;
        private int? _marefunit;
        private int? _marefunittemperature;
        private int? _marefunitdensity;
        private int? _marefunitthermalcapacitance;
        private double? _mamoisture;
        private double? _maabsorption;
        private double? _madensity;
        private double? _madensityofsolids;
        private double? _mabulkdensity;
        private double? _matemperature;
        private double? _mathermalcapacitance;
        private int? _mabatchedindrymix;
        private double? _masolidmatter;
        private double? _macolorintensity;
        private int? _manoautodose;
        private int? _marefunitforprice;
        private double? _mamanualbagunitsize;
        private string _mashortnamedescription;
        private string _macaption;
        private double? _matolerancemin;
        private double? _matoleranceplus;
        private double? _madmax;
        private int? _mamanualaddedonce;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                return this._tenantId;
            }
            set
            {
                this._tenantId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant
        {
            get
            {
                return this._batchPlant;
            }
            set
            {
                this._batchPlant = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId
        {
            get
            {
                return this._batchPlantId;
            }
            set
            {
                this._batchPlantId = value;
            }
        }

        public int Maidmaterial
        {
            get
            {
                return this._maidmaterial;
            }
            set
            {
                this._maidmaterial = value;
            }
        }

        public string Mashortname
        {
            get
            {
                return this._mashortname;
            }
            set
            {
                this._mashortname = value;
            }
        }

        public string Maname
        {
            get
            {
                return this._maname;
            }
            set
            {
                this._maname = value;
            }
        }

        public string Maremarks
        {
            get
            {
                return this._maremarks;
            }
            set
            {
                this._maremarks = value;
            }
        }

        public int? Malocked
        {
            get
            {
                return this._malocked;
            }
            set
            {
                this._malocked = value;
            }
        }

        public int Madeleted
        {
            get
            {
                return this._madeleted;
            }
            set
            {
                this._madeleted = value;
            }
        }

        public string Madescription
        {
            get
            {
                return this._madescription;
            }
            set
            {
                this._madescription = value;
            }
        }

        public string Masupplier
        {
            get
            {
                return this._masupplier;
            }
            set
            {
                this._masupplier = value;
            }
        }

        public string Masource
        {
            get
            {
                return this._masource;
            }
            set
            {
                this._masource = value;
            }
        }

        public double? Maprice
        {
            get
            {
                return this._maprice;
            }
            set
            {
                this._maprice = value;
            }
        }

        public int? Maprecision
        {
            get
            {
                return this._maprecision;
            }
            set
            {
                this._maprecision = value;
            }
        }

        public int? Marefmaterialtype
        {
            get
            {
                return this._marefmaterialtype;
            }
            set
            {
                this._marefmaterialtype = value;
            }
        }

        public int? Marefunit
        {
            get
            {
                return this._marefunit;
            }
            set
            {
                this._marefunit = value;
            }
        }

        public int? Marefunittemperature
        {
            get
            {
                return this._marefunittemperature;
            }
            set
            {
                this._marefunittemperature = value;
            }
        }

        public int? Marefunitdensity
        {
            get
            {
                return this._marefunitdensity;
            }
            set
            {
                this._marefunitdensity = value;
            }
        }

        public int? Marefunitthermalcapacitance
        {
            get
            {
                return this._marefunitthermalcapacitance;
            }
            set
            {
                this._marefunitthermalcapacitance = value;
            }
        }

        public double? Mamoisture
        {
            get
            {
                return this._mamoisture;
            }
            set
            {
                this._mamoisture = value;
            }
        }

        public double? Maabsorption
        {
            get
            {
                return this._maabsorption;
            }
            set
            {
                this._maabsorption = value;
            }
        }

        public double? Madensity
        {
            get
            {
                return this._madensity;
            }
            set
            {
                this._madensity = value;
            }
        }

        public double? Madensityofsolids
        {
            get
            {
                return this._madensityofsolids;
            }
            set
            {
                this._madensityofsolids = value;
            }
        }

        public double? Mabulkdensity
        {
            get
            {
                return this._mabulkdensity;
            }
            set
            {
                this._mabulkdensity = value;
            }
        }

        public double? Matemperature
        {
            get
            {
                return this._matemperature;
            }
            set
            {
                this._matemperature = value;
            }
        }

        public double? Mathermalcapacitance
        {
            get
            {
                return this._mathermalcapacitance;
            }
            set
            {
                this._mathermalcapacitance = value;
            }
        }

        public int? Mabatchedindrymix
        {
            get
            {
                return this._mabatchedindrymix;
            }
            set
            {
                this._mabatchedindrymix = value;
            }
        }

        public double? Masolidmatter
        {
            get
            {
                return this._masolidmatter;
            }
            set
            {
                this._masolidmatter = value;
            }
        }

        public double? Macolorintensity
        {
            get
            {
                return this._macolorintensity;
            }
            set
            {
                this._macolorintensity = value;
            }
        }

        public int? Manoautodose
        {
            get
            {
                return this._manoautodose;
            }
            set
            {
                this._manoautodose = value;
            }
        }

        public int? Marefunitforprice
        {
            get
            {
                return this._marefunitforprice;
            }
            set
            {
                this._marefunitforprice = value;
            }
        }

        public double? Mamanualbagunitsize
        {
            get
            {
                return this._mamanualbagunitsize;
            }
            set
            {
                this._mamanualbagunitsize = value;
            }
        }

        public string Mashortnamedescription
        {
            get
            {
                return this._mashortnamedescription;
            }
            set
            {
                this._mashortnamedescription = value;
            }
        }

        public string Macaption
        {
            get
            {
                return this._macaption;
            }
            set
            {
                this._macaption = value;
            }
        }

        public double? Matolerancemin
        {
            get
            {
                return this._matolerancemin;
            }
            set
            {
                this._matolerancemin = value;
            }
        }

        public double? Matoleranceplus
        {
            get
            {
                return this._matoleranceplus;
            }
            set
            {
                this._matoleranceplus = value;
            }
        }

        public double? Madmax
        {
            get
            {
                return this._madmax;
            }
            set
            {
                this._madmax = value;
            }
        }

        public int? Mamanualaddedonce
        {
            get
            {
                return this._mamanualaddedonce;
            }
            set
            {
                this._mamanualaddedonce = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBSPRODUCTDto
    {
        private int _tenantId;
        private string _batchPlant;
        private long _batchPlantId;
        private int _pridproduct;
        private string _prcode;
        private string _prname;
        private string _prremarks;
        private string _prexternalseq;
        private int? _practive;
        private int? _prcolormixid;
        private int? _prrefproductgroup;
        private double? _prbaseamount;
        private string _prbaseunit;
        private System.DateTimeOffset? _prlastupdatedatetime;
        private double? _prwatercorrection;
        private double? _prmaxslurry;
        private int? _prmaxslurryunit;
        private double? _prmaxbatchsize;
        private int? _prmaxbatchsizeunit;
        private int? _prrefdefaultweighlist;
        private int? _prrefdefaultprodmethod;
        private int? _prfixedcycleorder;
        private string _prcontamination;
        private string _prcaption;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                return this._tenantId;
            }
            set
            {
                this._tenantId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant
        {
            get
            {
                return this._batchPlant;
            }
            set
            {
                this._batchPlant = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId
        {
            get
            {
                return this._batchPlantId;
            }
            set
            {
                this._batchPlantId = value;
            }
        }

        public int Pridproduct
        {
            get
            {
                return this._pridproduct;
            }
            set
            {
                this._pridproduct = value;
            }
        }

        public string Prcode
        {
            get
            {
                return this._prcode;
            }
            set
            {
                this._prcode = value;
            }
        }

        public string Prname
        {
            get
            {
                return this._prname;
            }
            set
            {
                this._prname = value;
            }
        }

        public string Prremarks
        {
            get
            {
                return this._prremarks;
            }
            set
            {
                this._prremarks = value;
            }
        }

        public string Prexternalseq
        {
            get
            {
                return this._prexternalseq;
            }
            set
            {
                this._prexternalseq = value;
            }
        }

        public int? Practive
        {
            get
            {
                return this._practive;
            }
            set
            {
                this._practive = value;
            }
        }

        public int? Prcolormixid
        {
            get
            {
                return this._prcolormixid;
            }
            set
            {
                this._prcolormixid = value;
            }
        }

        public int? Prrefproductgroup
        {
            get
            {
                return this._prrefproductgroup;
            }
            set
            {
                this._prrefproductgroup = value;
            }
        }

        public double? Prbaseamount
        {
            get
            {
                return this._prbaseamount;
            }
            set
            {
                this._prbaseamount = value;
            }
        }

        public string Prbaseunit
        {
            get
            {
                return this._prbaseunit;
            }
            set
            {
                this._prbaseunit = value;
            }
        }

        public System.DateTimeOffset? Prlastupdatedatetime
        {
            get
            {
                return this._prlastupdatedatetime;
            }
            set
            {
                this._prlastupdatedatetime = value;
            }
        }

        public double? Prwatercorrection
        {
            get
            {
                return this._prwatercorrection;
            }
            set
            {
                this._prwatercorrection = value;
            }
        }

        public double? Prmaxslurry
        {
            get
            {
                return this._prmaxslurry;
            }
            set
            {
                this._prmaxslurry = value;
            }
        }

        public int? Prmaxslurryunit
        {
            get
            {
                return this._prmaxslurryunit;
            }
            set
            {
                this._prmaxslurryunit = value;
            }
        }

        public double? Prmaxbatchsize
        {
            get
            {
                return this._prmaxbatchsize;
            }
            set
            {
                this._prmaxbatchsize = value;
            }
        }

        public int? Prmaxbatchsizeunit
        {
            get
            {
                return this._prmaxbatchsizeunit;
            }
            set
            {
                this._prmaxbatchsizeunit = value;
            }
        }

        public int? Prrefdefaultweighlist
        {
            get
            {
                return this._prrefdefaultweighlist;
            }
            set
            {
                this._prrefdefaultweighlist = value;
            }
        }

        public int? Prrefdefaultprodmethod
        {
            get
            {
                return this._prrefdefaultprodmethod;
            }
            set
            {
                this._prrefdefaultprodmethod = value;
            }
        }

        public int? Prfixedcycleorder
        {
            get
            {
                return this._prfixedcycleorder;
            }
            set
            {
                this._prfixedcycleorder = value;
            }
        }

        public string Prcontamination
        {
            get
            {
                return this._prcontamination;
            }
            set
            {
                this._prcontamination = value;
            }
        }

        public string Prcaption
        {
            get
            {
                return this._prcaption;
            }
            set
            {
                this._prcaption = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBS_PRODUCTIONORDERDto
    {
        private int _tenantId;
        private string _batchPlant;
        private long _batchPlantId;
        private int _productionOrderId;
        private string _orderNumber;
        private System.DateTimeOffset _startDateTime;
        private double _amount;
        private string _description;
        private string _remark;
        private int? _completed;
        private int? _cancelled;
        private int? _refProduct;
        private int? _refProductionEntity;
        private string _orderKind;
        private string _moldCode;
        private string _moldLocation;
        private string _internalRemark;
        private int? _readyForProduction;
        private int? _scheduleFixed;
        private System.DateTimeOffset? _scheduledDateTime;
        private System.DateTimeOffset? _lastUpdateDateTime;
        private int? _refProductionOrderGroup;
        private bool? _doesNotExpire;
        private int? _started;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                return this._tenantId;
            }
            set
            {
                this._tenantId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BatchPlant
        {
            get
            {
                return this._batchPlant;
            }
            set
            {
                this._batchPlant = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("batchPlantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BatchPlantId
        {
            get
            {
                return this._batchPlantId;
            }
            set
            {
                this._batchPlantId = value;
            }
        }

        public int PO_PRODUCTIONORDERID
        {
            get
            {
                return this._productionOrderId;
            }
            set
            {
                this._productionOrderId = value;
            }
        }

        public string PO_ORDERNUMBER
        {
            get
            {
                return this._orderNumber;
            }
            set
            {
                this._orderNumber = value;
            }
        }

        public System.DateTimeOffset PO_STARTDATETIME
        {
            get
            {
                return this._startDateTime;
            }
            set
            {
                this._startDateTime = value;
            }
        }

        public double PO_AMOUNT
        {
            get
            {
                return this._amount;
            }
            set
            {
                this._amount = value;
            }
        }

        public string PO_DESCRIPTION
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        public string PO_REMARK
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }

        public int? PO_COMPLETED
        {
            get
            {
                return this._completed;
            }
            set
            {
                this._completed = value;
            }
        }

        public int? PO_CANCELLED
        {
            get
            {
                return this._cancelled;
            }
            set
            {
                this._cancelled = value;
            }
        }

        public int? PO_REFPRODUCT
        {
            get
            {
                return this._refProduct;
            }
            set
            {
                this._refProduct = value;
            }
        }

        public int? PO_REFPRODUCTIONENTITY
        {
            get
            {
                return this._refProductionEntity;
            }
            set
            {
                this._refProductionEntity = value;
            }
        }

        public string PO_ORDERKIND
        {
            get
            {
                return this._orderKind;
            }
            set
            {
                this._orderKind = value;
            }
        }

        public string PO_MOLDCODE
        {
            get
            {
                return this._moldCode;
            }
            set
            {
                this._moldCode = value;
            }
        }

        public string PO_MOLDLOCATION
        {
            get
            {
                return this._moldLocation;
            }
            set
            {
                this._moldLocation = value;
            }
        }

        public string PO_INTERNALREMARK
        {
            get
            {
                return this._internalRemark;
            }
            set
            {
                this._internalRemark = value;
            }
        }

        public int? PO_READYFORPRODUCTION
        {
            get
            {
                return this._readyForProduction;
            }
            set
            {
                this._readyForProduction = value;
            }
        }

        public int? PO_SCHEDULEFIXED
        {
            get
            {
                return this._scheduleFixed;
            }
            set
            {
                this._scheduleFixed = value;
            }
        }

        public System.DateTimeOffset? PO_SCHEDULEDDATETIME
        {
            get
            {
                return this._scheduledDateTime;
            }
            set
            {
                this._scheduledDateTime = value;
            }
        }

        public System.DateTimeOffset? PO_LASTUPDATEDATETIME
        {
            get
            {
                return this._lastUpdateDateTime;
            }
            set
            {
                this._lastUpdateDateTime = value;
            }
        }

        public int? PO_REFPRODUCTIONORDERGROUP
        {
            get
            {
                return this._refProductionOrderGroup;
            }
            set
            {
                this._refProductionOrderGroup = value;
            }
        }

        public bool? PO_DOESNOTEXPIRE
        {
            get
            {
                return this._doesNotExpire;
            }
            set
            {
                this._doesNotExpire = value;
            }
        }

        public int? PO_STARTED
        {
            get
            {
                return this._started;
            }
            set
            {
                this._started = value;
            }
        }
    }

}
