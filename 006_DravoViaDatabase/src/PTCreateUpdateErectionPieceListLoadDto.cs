namespace DravoVia.Database {

	using System = global::System;

	/// <summary>
	/// Generated from a JSON schema, so a regeneration replaces hand edits. Every property writes
	/// to its own backing field only, and nothing checks ranges or ties one field to another.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTCreateUpdateErectionPieceListLoadDto 
	{
	private long _erectionPieceId;

	private long _jobId;

	/// <summary>
	/// Load, zone and piece numbers are doubles, so a JSON value such as 3.5 is read as it stands
	/// and never rounded.
	/// </summary>
	private double _loadNumber;

	private string _loadInstructions;

	private double _pieceZone;

	private double _pieceNumber;

	private long? _gantryCraneId;

	private long _erectionPieceLoadNumberChangedNotifyId;

	private string _programArea;

	private System.Collections.Generic.ICollection<string> _errors;

	private bool _isPTSqlError;

	private int _tenantId;

	private bool _isDeleted;

	private long _userId;

	private long _lastChanged;

	private long _id;



		/// <summary>
		/// DisallowNull lets the property be absent but makes an explicit JSON null fail
		/// deserialization. An absent long stays 0, so 0 cannot be told apart from a missing value.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("erectionPieceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ErectionPieceId
		{
			get { return _erectionPieceId; }
			set { _erectionPieceId = value; }
		}

		[Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long JobId
		{
			get { return _jobId; }
			set { _jobId = value; }
		}

		[Newtonsoft.Json.JsonProperty("loadNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double LoadNumber
		{
			get { return _loadNumber; }
			set { _loadNumber = value; }
		}

		/// <summary>
		/// Default allows both absence and null. With Ignore, a null string is left out of the JSON
		/// when written.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("loadInstructions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LoadInstructions
		{
			get { return _loadInstructions; }
			set { _loadInstructions = value; }
		}

		[Newtonsoft.Json.JsonProperty("pieceZone", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PieceZone
		{
			get { return _pieceZone; }
			set { _pieceZone = value; }
		}

		[Newtonsoft.Json.JsonProperty("pieceNumber", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PieceNumber
		{
			get { return _pieceNumber; }
			set { _pieceNumber = value; }
		}

		/// <summary>
		/// Nullable, so an absent or null crane id stays null and is left out of the output instead
		/// of being sent as 0.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("gantryCraneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? GantryCraneId
		{
			get { return _gantryCraneId; }
			set { _gantryCraneId = value; }
		}

		[Newtonsoft.Json.JsonProperty("erectionPieceLoadNumberChangedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long ErectionPieceLoadNumberChangedNotifyId
		{
			get { return _erectionPieceLoadNumberChangedNotifyId; }
			set { _erectionPieceLoadNumberChangedNotifyId = value; }
		}

		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea
		{
			get { return _programArea; }
			set { _programArea = value; }
		}

		/// <summary>
		/// Errors stays null unless the JSON supplies it or a caller assigns it, and a null
		/// collection is not written. Readers must handle null as well as empty.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Errors
		{
			get { return _errors; }
			set { _errors = value; }
		}

		[Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPTSqlError
		{
			get { return _isPTSqlError; }
			set { _isPTSqlError = value; }
		}

		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId
		{
			get { return _tenantId; }
			set { _tenantId = value; }
		}

		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged
		{
			get { return _lastChanged; }
			set { _lastChanged = value; }
		}

		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
	}

}
