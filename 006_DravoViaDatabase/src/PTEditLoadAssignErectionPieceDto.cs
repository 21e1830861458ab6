namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTEditLoadAssignErectionPieceDto 
    {
        private long _jobId;
        private long _trailerId;
        private long _manufacturingPieceId;
        private double _loadNo;
        private System.Nullable<System.DateTimeOffset> _loadDate;
        private int _loadQuantity;
        private string _loadInstructions;
        private bool _downStack;
        private System.Nullable<long> _truckId;

        private System.Nullable<long> _haulerId;

        private System.Nullable<long> _driverId;

        private bool _swapPieceLoadNumberForSameMark;

        private long _qcPieceLoadedNotifyId;

        private long _yellowPieceLoadedOnTrailerNotifyId;

        private long _brownPieceLoadedOnTrailerNotifyId;

        private long _poS01StackedPieceLoadedOnTrailerNotifyId;

        private long _nonGreenOrBlackLoadedOnTrailerNotifyId;
        private long _lastChangedLoadPayment;

        private long _lastChangedTrailer;

        private string _programArea;

        private System.Collections.Generic.ICollection<string> _errors;

        private bool _isPTSqlError;

        private int _tenantId;

        private bool _isDeleted;

        private long _userId;

        private long _lastChanged;

        private long _id;

        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId 
        { 
          get 
          { 
            return _jobId; 
          } 
          
          set 
          { 
            _jobId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("trailerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TrailerId 
        { 
          get 
          { 
            return _trailerId; 
          } 
          
          set 
          { 
            _trailerId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("manufacturingPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceId 
        { 
          get 
          { 
            return _manufacturingPieceId; 
          } 
          
          set 
          { 
            _manufacturingPieceId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("loadNo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double LoadNo 
        { 
          get 
          { 
            return _loadNo; 
          } 
          
          set 
          { 
            _loadNo = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("loadDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LoadDate 
        { 
          get 
          { 
            return _loadDate; 
          } 
          
          set 
          { 
            _loadDate = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("loadQuantity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LoadQuantity 
        { 
          get 
          { 
            return _loadQuantity; 
          } 
          
          set 
          { 
            _loadQuantity = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LoadInstructions 
        { 
          get 
          { 
            return _loadInstructions; 
          } 
          
          set 
          { 
            _loadInstructions = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("downStack", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DownStack 
        { 
          get 
          { 
            return _downStack; 
          } 
          
          set 
          { 
            _downStack = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("truckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> TruckId 
        { 
          get 
          { 
            return _truckId; 
          } 
          
          set 
          { 
            _truckId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("haulerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> HaulerId 
        { 
          get 
          { 
            return _haulerId; 
          } 
          
          set 
          { 
            _haulerId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("driverId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DriverId 
        { 
          get 
          { 
            return _driverId; 
          } 
          
          set 
          { 
            _driverId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("swapPieceLoadNumberForSameMark", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SwapPieceLoadNumberForSameMark 
        { 
          get 
          { 
            return _swapPieceLoadNumberForSameMark; 
          } 
          
          set 
          { 
            _swapPieceLoadNumberForSameMark = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("qcPieceLoadedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcPieceLoadedNotifyId 
        { 
          get 
          { 
            return _qcPieceLoadedNotifyId; 
          } 
          
          set 
          { 
            _qcPieceLoadedNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("yellowPieceLoadedOnTrailerNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long YellowPieceLoadedOnTrailerNotifyId 
        { 
          get 
          { 
            return _yellowPieceLoadedOnTrailerNotifyId; 
          } 
          
          set 
          { 
            _yellowPieceLoadedOnTrailerNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("brownPieceLoadedOnTrailerNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long BrownPieceLoadedOnTrailerNotifyId 
        { 
          get 
          { 
            return _brownPieceLoadedOnTrailerNotifyId; 
          } 
          
          set 
          { 
            _brownPieceLoadedOnTrailerNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("poS01StackedPieceLoadedOnTrailerNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PoS01StackedPieceLoadedOnTrailerNotifyId 
        { 
          get 
          { 
            return _poS01StackedPieceLoadedOnTrailerNotifyId; 
          } 
          
          set 
          { 
            _poS01StackedPieceLoadedOnTrailerNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("nonGreenOrBlackLoadedOnTrailerNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long NonGreenOrBlackLoadedOnTrailerNotifyId 
        { 
          get 
          { 
            return _nonGreenOrBlackLoadedOnTrailerNotifyId; 
          } 
          
          set 
          { 
            _nonGreenOrBlackLoadedOnTrailerNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("lastChangedLoadPayment", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedLoadPayment 
        { 
          get 
          { 
            return _lastChangedLoadPayment; 
          } 
          
          set 
          { 
            _lastChangedLoadPayment = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("lastChangedTrailer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedTrailer 
        { 
          get 
          { 
            return _lastChangedTrailer; 
          } 
          
          set 
          { 
            _lastChangedTrailer = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea 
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
        public System.Collections.Generic.ICollection<string> Errors 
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
