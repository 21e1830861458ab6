/*
 * Carries a job id, twenty-eight color strings and eight trailing bookkeeping members, each a
 * plain get/set property given its camelCase JSON name by a Newtonsoft.Json attribute. Nothing
 * here parses, checks or defaults a color: each string is stored exactly as assigned and is null
 * until set. Apart from the bookkeeping members, JobId is the only property marked DisallowNull.
 * Every color is Required.Default, so a JSON body that sends only some colors still deserializes,
 * leaving the rest null. Serializing leaves out every null color rather than writing it as null,
 * so the output holds only the colors actually set.
 */
namespace DravoVia.Database {

	using System = global::System;

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTEditErectionJobColorsDto 
	{
	/// <summary>
	/// JobId is a long with no null state, so a body without "jobId" deserializes to 0 rather than
	/// failing, and DisallowNull only turns an explicit JSON null into an error.
	/// </summary>
	private long _jobId;

	/// <summary>
	/// Fill and text colors pair up for loaded, shipped, pour-date-late, projected-load,
	/// arrived-at-site and made-piece outstanding repair. Escort, stretch, pre-assigned and the
	/// loaded and shipped repair states carry a fill color only. Multi-piece load and repair-issued
	/// carry a text color only. A new state has to pick one of these shapes and add a property plus
	/// a JSON name for each color it needs.
	/// </summary>
	private string _loadedPieceColor;

	private string _loadedPieceTextColor;

	private string _shippedPieceColor;

	private string _shippedPieceTextColor;

	/// <summary>
	/// The seven frozen colors are separate properties rather than an array, so code that picks one
	/// by number needs its own mapping from 1–7 to a property; there is no slot 0 or 8.
	/// </summary>
	private string _frozenPieceColor1;

	private string _frozenPieceColor2;

	private string _frozenPieceColor3;

	private string _frozenPieceColor4;

	private string _frozenPieceColor5;

	private string _frozenPieceColor6;

	private string _frozenPieceColor7;

	/// <summary>
	/// This single text color goes with all seven frozen fill colors above; there is no per-slot
	/// text color.
	/// </summary>
	private string _frozenPieceTextColor;

	/// <summary>
	/// The single and double escort fills have no text-color partner in this class.
	/// </summary>
	private string _singleEscortPieceColor;

	private string _doubleEscortPieceColor;

	private string _pourDateLatePieceColor;

	private string _pourDateLatePieceTextColor;

	/// <summary>
	/// The property and JSON names drop the word "Piece" that its fill partner
	/// ProjectedLoadPieceColor has, so lookups built from the pattern of the other pairs will not
	/// find it.
	/// </summary>
	private string _projectedLoadPieceColor;

	private string _projectedLoadTextColor;

	/// <summary>
	/// This text color has no fill color of its own anywhere in the class.
	/// </summary>
	private string _multiPieceLoadTextColor;

	private string _stretchPieceColor;

	private string _piecePreAssignedColor;

	private string _pieceArrivedAtSiteColor;

	private string _pieceArrivedAtSiteTextColor;

	/// <summary>
	/// Of the three outstanding-repair fills (made, loaded, shipped), only the made-piece one has a
	/// matching text color. PieceOutstandingRepairIssuedTextColor further down is a separate,
	/// standalone text color.
	/// </summary>
	private string _madePieceOutstandingRepairColor;

	private string _madePieceOutstandingRepairTextColor;

	private string _loadedPieceOutstandingRepairColor;

	private string _shippedPieceOutstandingRepairColor;

	private string _pieceOutstandingRepairIssuedTextColor;

	/// <summary>
	/// From here to the end, the eight members repeat the last eight of
	/// PTCreateUpdateErectionPieceListLoadDto with the same types and JSON names. The two classes
	/// share no base type, so a change to one block has to be copied to the other by hand to keep
	/// both payloads alike.
	/// </summary>
	private string _programArea;

	/// <summary>
	/// Stays null until assigned or deserialized, so readers must check for null before enumerating
	/// it. The setter stores the caller's collection reference, so later edits by the caller show
	/// through this property.
	/// </summary>
	private System.Collections.Generic.ICollection<string> _errors;

	private bool _isPTSqlError;

	/// <summary>
	/// TenantId is an int while every id here is a long, so an incoming value above 2147483647
	/// cannot be stored and makes deserialization fail.
	/// </summary>
	private int _tenantId;

	private bool _isDeleted;

	private long _userId;

	/// <summary>
	/// A plain long with no unit or conversion applied here. This class never updates it, so it
	/// changes only through the setter or deserialization.
	/// </summary>
	private long _lastChanged;

	private long _id;



		/// <summary>
		/// The string in the attribute, not the C# property name, is the wire name, so renaming the
		/// property alone leaves the JSON contract unchanged, and editing the string alone breaks
		/// it.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long JobId
		{
			get { return _jobId; }
			set { _jobId = value; }
		}

		/// <summary>
		/// Required.Default accepts a missing or null "loadedPieceColor". Under
		/// NullValueHandling.Ignore a JSON null is skipped on reading, so the property keeps its
		/// prior value, which is null on a fresh object.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("loadedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LoadedPieceColor
		{
			get { return _loadedPieceColor; }
			set { _loadedPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("loadedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LoadedPieceTextColor
		{
			get { return _loadedPieceTextColor; }
			set { _loadedPieceTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("shippedPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ShippedPieceColor
		{
			get { return _shippedPieceColor; }
			set { _shippedPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("shippedPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ShippedPieceTextColor
		{
			get { return _shippedPieceTextColor; }
			set { _shippedPieceTextColor = value; }
		}

		/// <summary>
		/// The JSON names end in the digits 1 to 7 to match the property names, so a client that
		/// sends "frozenPieceColor0" or "frozenPieceColor8" binds to nothing.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("frozenPieceColor1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor1
		{
			get { return _frozenPieceColor1; }
			set { _frozenPieceColor1 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor2
		{
			get { return _frozenPieceColor2; }
			set { _frozenPieceColor2 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor3
		{
			get { return _frozenPieceColor3; }
			set { _frozenPieceColor3 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor4
		{
			get { return _frozenPieceColor4; }
			set { _frozenPieceColor4 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor5
		{
			get { return _frozenPieceColor5; }
			set { _frozenPieceColor5 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor6
		{
			get { return _frozenPieceColor6; }
			set { _frozenPieceColor6 = value; }
		}

		[Newtonsoft.Json.JsonProperty("frozenPieceColor7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceColor7
		{
			get { return _frozenPieceColor7; }
			set { _frozenPieceColor7 = value; }
		}

		/// <summary>
		/// Also Required.Default. A null text color here is simply absent from the output even when
		/// some or all frozen fill colors are set.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("frozenPieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FrozenPieceTextColor
		{
			get { return _frozenPieceTextColor; }
			set { _frozenPieceTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("singleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string SingleEscortPieceColor
		{
			get { return _singleEscortPieceColor; }
			set { _singleEscortPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("doubleEscortPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DoubleEscortPieceColor
		{
			get { return _doubleEscortPieceColor; }
			set { _doubleEscortPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("pourDateLatePieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PourDateLatePieceColor
		{
			get { return _pourDateLatePieceColor; }
			set { _pourDateLatePieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("pourDateLatePieceTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PourDateLatePieceTextColor
		{
			get { return _pourDateLatePieceTextColor; }
			set { _pourDateLatePieceTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("projectedLoadPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProjectedLoadPieceColor
		{
			get { return _projectedLoadPieceColor; }
			set { _projectedLoadPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("projectedLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProjectedLoadTextColor
		{
			get { return _projectedLoadTextColor; }
			set { _projectedLoadTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("multiPieceLoadTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MultiPieceLoadTextColor
		{
			get { return _multiPieceLoadTextColor; }
			set { _multiPieceLoadTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("stretchPieceColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StretchPieceColor
		{
			get { return _stretchPieceColor; }
			set { _stretchPieceColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("piecePreAssignedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PiecePreAssignedColor
		{
			get { return _piecePreAssignedColor; }
			set { _piecePreAssignedColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PieceArrivedAtSiteColor
		{
			get { return _pieceArrivedAtSiteColor; }
			set { _pieceArrivedAtSiteColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("pieceArrivedAtSiteTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PieceArrivedAtSiteTextColor
		{
			get { return _pieceArrivedAtSiteTextColor; }
			set { _pieceArrivedAtSiteTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MadePieceOutstandingRepairColor
		{
			get { return _madePieceOutstandingRepairColor; }
			set { _madePieceOutstandingRepairColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("madePieceOutstandingRepairTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string MadePieceOutstandingRepairTextColor
		{
			get { return _madePieceOutstandingRepairTextColor; }
			set { _madePieceOutstandingRepairTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("loadedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string LoadedPieceOutstandingRepairColor
		{
			get { return _loadedPieceOutstandingRepairColor; }
			set { _loadedPieceOutstandingRepairColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("shippedPieceOutstandingRepairColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ShippedPieceOutstandingRepairColor
		{
			get { return _shippedPieceOutstandingRepairColor; }
			set { _shippedPieceOutstandingRepairColor = value; }
		}

		/// <summary>
		/// Despite the "Issued" wording, this is an ordinary optional string with the same null and
		/// omission rules as every other color.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("pieceOutstandingRepairIssuedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PieceOutstandingRepairIssuedTextColor
		{
			get { return _pieceOutstandingRepairIssuedTextColor; }
			set { _pieceOutstandingRepairIssuedTextColor = value; }
		}

		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ProgramArea
		{
			get { return _programArea; }
			set { _programArea = value; }
		}

		[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> Errors
		{
			get { return _errors; }
			set { _errors = value; }
		}

		/// <summary>
		/// A bool with no null state, so a body that omits "isPTSqlError" reads as false.
		/// </summary>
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

		/// <summary>
		/// Like the other flags, this defaults to false when missing. The class itself does nothing
		/// with it beyond storing the value.
		/// </summary>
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

		/// <summary>
		/// Id defaults to 0 when absent, like JobId. Both are independent longs, and nothing here
		/// ties one to the other.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
	}

}
