namespace DravoVia.Database {
	/// <summary>
	/// Dto Used By the GetReviewTimeCardSummary webservice
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTGetReviewTimeCardSummaryDto {
		private System.Collections.Generic.ICollection<PTReviewTimeCardDetails> _timeCardDetails;
		
		private string _user;
		
		/// <summary>
		/// Time card details, each entry holding a user, a day and the hours for that day
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("timeCardDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<PTReviewTimeCardDetails> TimeCardDetails {
			get {
				return this._timeCardDetails;
			}
			set {
				this._timeCardDetails = value;
			}
		}
		
		/// <summary>
		/// Returns the user name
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
	}
}
