namespace DravoVia.Database {
	/// <summary>
	/// Dto used to create/update Time Card Backup User on Review Screen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTTimeCardBackupUserForReviewInput {
		private System.Nullable<long> _backupUserId;
		
		private int _tenantId;
		
		private long _userId;
		
		private bool _isDeleted;
		
		private EPTActiveState _activeState;
		
		/// <summary>
		/// Back Up User
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("backupUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<long> BackupUserId {
			get {
				return this._backupUserId;
			}
			set {
				this._backupUserId = value;
			}
		}
		
		/// <summary>
		/// TenantId
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId {
			get {
				return this._tenantId;
			}
			set {
				this._tenantId = value;
			}
		}
		
		/// <summary>
		/// RSUserId
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId {
			get {
				return this._userId;
			}
			set {
				this._userId = value;
			}
		}
		
		/// <summary>
		/// IsDeleted
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted {
			get {
				return this._isDeleted;
			}
			set {
				this._isDeleted = value;
			}
		}
		
		/// <summary>
		/// Active Status
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("activeState", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public EPTActiveState ActiveState {
			get {
				return this._activeState;
			}
			set {
				this._activeState = value;
			}
		}
	}
}
