namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTEditLoadUnAssignErectionPieceDto 
    {
        private long _jobId;
        private long _trailerId;
        private long _manufacturingPieceId;
        private double _loadNo;
        private long _pieceUnloadedFromTrailerNotifyId;
        private long _lastChangedManufacturingPiece;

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

        [Newtonsoft.Json.JsonProperty("pieceUnloadedFromTrailerNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PieceUnloadedFromTrailerNotifyId 
        { 
          get 
          { 
            return _pieceUnloadedFromTrailerNotifyId; 
          } 
          
          set 
          { 
            _pieceUnloadedFromTrailerNotifyId = value; 
          } 
        }

        [Newtonsoft.Json.JsonProperty("lastChangedManufacturingPiece", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChangedManufacturingPiece 
        { 
          get 
          { 
            return _lastChangedManufacturingPiece; 
          } 
          
          set 
          { 
            _lastChangedManufacturingPiece = value; 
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
