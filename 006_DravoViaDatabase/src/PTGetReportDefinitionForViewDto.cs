namespace DravoVia.Database {
	/// <summary>
	/// Dto used to request a Report Definition for Silverlight Viewing used in GetReportDefinitionForView
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTGetReportDefinitionForViewDto {
		private long _id;
		
		private System.DateTimeOffset _creationTime;
		
		private System.Nullable<long> _creatorUserId;
		
		private System.Nullable<System.DateTimeOffset> _lastModificationTime;
		
		private System.Nullable<long> _lastModifierUserId;
		
		private bool _isDeleted;
		
		private System.Nullable<long> _deleterUserId;
		
		private System.Nullable<System.DateTimeOffset> _deletionTime;
		
		private int _tenantId;
		
		private string _name;
		
		private string _description;
		
		private string _reportRoute;
		
		private string _reportWebService;
		
		private string _imageName;
		
		private string _reportDefinition;
		
		private long _reportDefinitionSize;
		
		private string _reportFileName;
		
		private string _reportFileType;
		
		private int _executionCount;
		
		private bool _active;
		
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
		
		[Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset CreationTime {
			get {
				return this._creationTime;
			}
			set {
				this._creationTime = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<long> CreatorUserId {
			get {
				return this._creatorUserId;
			}
			set {
				this._creatorUserId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<System.DateTimeOffset> LastModificationTime {
			get {
				return this._lastModificationTime;
			}
			set {
				this._lastModificationTime = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<long> LastModifierUserId {
			get {
				return this._lastModifierUserId;
			}
			set {
				this._lastModifierUserId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted {
			get {
				return this._isDeleted;
			}
			set {
				this._isDeleted = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<long> DeleterUserId {
			get {
				return this._deleterUserId;
			}
			set {
				this._deleterUserId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<System.DateTimeOffset> DeletionTime {
			get {
				return this._deletionTime;
			}
			set {
				this._deletionTime = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId {
			get {
				return this._tenantId;
			}
			set {
				this._tenantId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Name {
			get {
				return this._name;
			}
			set {
				this._name = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description {
			get {
				return this._description;
			}
			set {
				this._description = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportRoute", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportRoute {
			get {
				return this._reportRoute;
			}
			set {
				this._reportRoute = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportWebService", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportWebService {
			get {
				return this._reportWebService;
			}
			set {
				this._reportWebService = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("imageName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ImageName {
			get {
				return this._imageName;
			}
			set {
				this._imageName = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportDefinition", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportDefinition {
			get {
				return this._reportDefinition;
			}
			set {
				this._reportDefinition = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportDefinitionSize", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ReportDefinitionSize {
			get {
				return this._reportDefinitionSize;
			}
			set {
				this._reportDefinitionSize = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportFileName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportFileName {
			get {
				return this._reportFileName;
			}
			set {
				this._reportFileName = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportFileType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportFileType {
			get {
				return this._reportFileType;
			}
			set {
				this._reportFileType = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("executionCount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public int ExecutionCount {
			get {
				return this._executionCount;
			}
			set {
				this._executionCount = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("active", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Active {
			get {
				return this._active;
			}
			set {
				this._active = value;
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
}
