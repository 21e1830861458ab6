namespace DravoVia.Database {
	/// <summary>
	/// Dto used to Update Report Definitions used in UpdateReportDefinition
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateReportDefinitionInput {
		private long _id;
		
		private string _reportFileName;
		
		private string _reportFileType;
		
		private string _reportDefinition;
		
		private byte[] _reportByteDefinition;
		
		private int _tenantId;
		
		private long _lastModifierUserId;
		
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
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportDefinition", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ReportDefinition {
			get {
				return this._reportDefinition;
			}
			set {
				this._reportDefinition = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("reportByteDefinition", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[] ReportByteDefinition {
			get {
				return this._reportByteDefinition;
			}
			set {
				this._reportByteDefinition = value;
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
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastModifierUserId {
			get {
				return this._lastModifierUserId;
			}
			set {
				this._lastModifierUserId = value;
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
