namespace DravoVia.Database
{
	using System = global::System;

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateManufacturingPieceListDetailBatchDto 
	{
		
        private long _manufacturingPieceListId; 

        private long _qcStatusTypeId; 

        private long _qcStatusId; 

        private long _qcInspecId; 

        private string _qcComment; 

        private bool? _fpy; 

        private double? _camberQCValue; 

        private bool? _yardWorkCompleted; 

        private bool? _yardWorkInspected; 

        private long _lastChanged; 
    
		[Newtonsoft.Json.JsonProperty("manufacturingPieceListId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ManufacturingPieceListId 
		{ 
			get 
			{
				return _manufacturingPieceListId; 
			}
		
			set 
			{
				_manufacturingPieceListId = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("qcStatusTypeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusTypeId 
		{ 
			get 
			{
				return _qcStatusTypeId; 
			}
		
			set 
			{
				_qcStatusTypeId = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("qcStatusId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStatusId 
		{ 
			get 
			{
				return _qcStatusId; 
			}
		
			set 
			{
				_qcStatusId = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("qcInspecId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcInspecId 
		{ 
			get 
			{
				return _qcInspecId; 
			}
		
			set 
			{
				_qcInspecId = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("qcComment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcComment 
		{ 
			get 
			{
				return _qcComment; 
			}
		
			set 
			{
				_qcComment = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("fpy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? Fpy 
		{ 
			get 
			{
				return _fpy; 
			}
		
			set 
			{
				_fpy = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("camberQCValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? CamberQCValue 
		{ 
			get 
			{
				return _camberQCValue; 
			}
		
			set 
			{
				_camberQCValue = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("yardWorkCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkCompleted 
		{ 
			get 
			{
				return _yardWorkCompleted; 
			}
		
			set 
			{
				_yardWorkCompleted = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("yardWorkInspected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? YardWorkInspected 
		{ 
			get 
			{
				return _yardWorkInspected; 
			}
		
			set 
			{
				_yardWorkInspected = value; 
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
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateManufacturingPieceListDetailQCBatchDto 
	{
		
        private long _id; 

        private int _qcChecked; 

        private string _comment; 

        private string _qcTemplateAnswer; 

        private long _lastChanged; 

        private string _checkType; 
    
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
		
		[Newtonsoft.Json.JsonProperty("qcChecked", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int QcChecked 
		{ 
			get 
			{
				return _qcChecked; 
			}
		
			set 
			{
				_qcChecked = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment 
		{ 
			get 
			{
				return _comment; 
			}
		
			set 
			{
				_comment = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("qcTemplateAnswer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcTemplateAnswer 
		{ 
			get 
			{
				return _qcTemplateAnswer; 
			}
		
			set 
			{
				_qcTemplateAnswer = value; 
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
		
		[Newtonsoft.Json.JsonProperty("checkType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CheckType 
		{ 
			get 
			{
				return _checkType; 
			}
		
			set 
			{
				_checkType = value; 
			}	
		}
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateManufacturingPieceListDetailBatchInput 
	{
		
        private System.Collections.Generic.ICollection<PTUpdateManufacturingPieceListDetailBatchDto> _manufacturingPieceListDetail; 

        private System.Collections.Generic.ICollection<PTUpdateManufacturingPieceListDetailQCBatchDto> _manufacturingPieceListDetailQC; 

        private System.Collections.Generic.ICollection<long> _notificationIds; 

        private long? _finalStatusId; 

        private string _validationMsg; 

        private long _editUserId; 

        private int _tenantId; 
    
		[Newtonsoft.Json.JsonProperty("manufacturingPieceListDetail", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTUpdateManufacturingPieceListDetailBatchDto> ManufacturingPieceListDetail 
		{ 
			get 
			{
				return _manufacturingPieceListDetail; 
			}
		
			set 
			{
				_manufacturingPieceListDetail = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("manufacturingPieceListDetailQC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTUpdateManufacturingPieceListDetailQCBatchDto> ManufacturingPieceListDetailQC 
		{ 
			get 
			{
				return _manufacturingPieceListDetailQC; 
			}
		
			set 
			{
				_manufacturingPieceListDetailQC = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("notificationIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> NotificationIds 
		{ 
			get 
			{
				return _notificationIds; 
			}
		
			set 
			{
				_notificationIds = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("finalStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FinalStatusId 
		{ 
			get 
			{
				return _finalStatusId; 
			}
		
			set 
			{
				_finalStatusId = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("validationMsg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ValidationMsg 
		{ 
			get 
			{
				return _validationMsg; 
			}
		
			set 
			{
				_validationMsg = value; 
			}	
		}
		
		[Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId 
		{ 
			get 
			{
				return _editUserId; 
			}
		
			set 
			{
				_editUserId = value; 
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
    }

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateManufacturingPieceListDetailBOMQCCheckedDto 
	{
		
        private int _qcChecked; 

        private string _programArea; 

        private System.Collections.Generic.ICollection<string> _errors; 

        private bool _isPTSqlError; 

        private int _tenantId; 

        private bool _isDeleted; 

        private long _userId; 

        private long _lastChanged; 

        private long _id; 
    
		[Newtonsoft.Json.JsonProperty("qcChecked", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int QcChecked 
		{ 
			get 
			{
				return _qcChecked; 
			}
		
			set 
			{
				_qcChecked = value; 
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
