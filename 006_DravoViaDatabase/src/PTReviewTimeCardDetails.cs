namespace DravoVia.Database {
	/// <summary>
	/// Dto holding Day and Hours summary for a single User
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTReviewTimeCardDetails {
		private string _user;
		
		private System.Nullable<System.DateTimeOffset> _day;
		
		private System.Nullable<double> _hours;
		
		/// <summary>
		/// User Name
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("user", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public string User {
			get {
				return this._user;
			}
			set {
				this._user = value;
			}
		}
		
		/// <summary>
		/// Day
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("day", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<System.DateTimeOffset> Day {
			get {
				return this._day;
			}
			set {
				this._day = value;
			}
		}
		
		/// <summary>
		/// Hours worked for the user on specified day
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("hours", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Nullable<double> Hours {
			get {
				return this._hours;
			}
			set {
				this._hours = value;
			}
		}
	}
}
