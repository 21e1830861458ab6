#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"

namespace DravoVia.Database
{

#nullable enable

	/// <summary>
	/// Manages the description of a manufacturing piece list stack on times.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTUpdateManufacturingPieceListStackDto
	{
		private string? _locatorPlant;
		private string? _locatorLot;
		private string? _locator1;
		private string? _locator2;
		private string? _locator3;
		private string? _locator4;

		[Newtonsoft.Json.JsonProperty("locatorPlant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? LocatorPlant
		{
			get { return _locatorPlant; }
			set { _locatorPlant = value; }
		}

		[Newtonsoft.Json.JsonProperty("locatorLot", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? LocatorLot
		{
			get { return _locatorLot; }
			set { _locatorLot = value; }
		}

		[Newtonsoft.Json.JsonProperty("locator1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Locator1
		{
			get { return _locator1; }
			set { _locator1 = value; }
		}

		[Newtonsoft.Json.JsonProperty("locator2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Locator2
		{
			get { return _locator2; }
			set { _locator2 = value; }
		}

		[Newtonsoft.Json.JsonProperty("locator3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Locator3
		{
			get { return _locator3; }
			set { _locator3 = value; }
		}

		[Newtonsoft.Json.JsonProperty("locator4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Locator4
		{
			get { return _locator4; }
			set { _locator4 = value; }
		}

		private bool? _pieceStackedOkay;

		[Newtonsoft.Json.JsonProperty("pieceStackedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? PieceStackedOkay
		{
			get { return _pieceStackedOkay; }
			set { _pieceStackedOkay = value; }
		}

		private bool? _pieceStrippedOkay;

		[Newtonsoft.Json.JsonProperty("pieceStrippedOkay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? PieceStrippedOkay
		{
			get { return _pieceStrippedOkay; }
			set { _pieceStrippedOkay = value; }
		}

		private long _stackNotifyId;

		/// <summary>
		/// Foreign ID.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("stackNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long StackNotifyId
		{
			get { return _stackNotifyId; }
			set { _stackNotifyId = value; }
		}

		private string? _programArea;

		/// <summary>
		/// determines the visibility level of the object instance in the system.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ProgramArea
		{
			get { return _programArea; }
			set { _programArea = value; }
		}

		private System.Collections.Generic.ICollection<string>? _errors;

		/// <summary>
		/// Contains an array of function name, which has deliver the error.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string>? Errors
		{
			get { return _errors; }
			set { _errors = value; }
		}

		private bool _isPTSqlError;

		/// <summary>
		/// Signals that the error has been released in the PTDB SQL server area.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsPTSqlError
		{
			get { return _isPTSqlError; }
			set { _isPTSqlError = value; }
		}

		private int _tenantId;

		/// <summary>
		/// To determine in the multitenant system which service data belongs to which customer.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId
		{
			get { return _tenantId; }
			set { _tenantId = value; }
		}

		private bool _isDeleted;

		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		private long _userId;

		/// <summary>
		/// The ID of the user at the last change.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		private long _lastChanged;

		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged
		{
			get { return _lastChanged; }
			set { _lastChanged = value; }
		}

		private long _id;

		/// <summary>
		/// The own ID.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}


	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTGetManufacturingPieceListFindBestInput
	{
		private long _plantId;

		[Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long PlantId
		{
			get { return _plantId; }
			set { _plantId = value; }
		}

		private long _lotId;

		[Newtonsoft.Json.JsonProperty("lotId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LotId
		{
			get { return _lotId; }
			set { _lotId = value; }
		}

		private long _markId;

		[Newtonsoft.Json.JsonProperty("markId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long MarkId
		{
			get { return _markId; }
			set { _markId = value; }
		}

		private int _preAssigned;

		[Newtonsoft.Json.JsonProperty("preAssigned", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int PreAssigned
		{
			get { return _preAssigned; }
			set { _preAssigned = value; }
		}

		private int _tenantId;

		[Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TenantId
		{
			get { return _tenantId; }
			set { _tenantId = value; }
		}

		private long _userId;

		[Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		private bool _isDeleted;

		[Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		private EPTActiveState _activeState;

		[Newtonsoft.Json.JsonProperty("activeState", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public EPTActiveState ActiveState
		{
			get { return _activeState; }
			set { _activeState = value; }
		}


	}

	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTManufacturingPieceListFindBestDto
	{
		private long _id;

		/// <summary>
		/// The own ID.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string? _controlNumber;

		/// <summary>
		/// The unique Control Piece number.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("controlNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? ControlNumber
		{
			get { return _controlNumber; }
			set { _controlNumber = value; }
		}

		private int _piecePreAssigned;

		/// <summary>
		/// The identifier of the assigned piece.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("piecePreAssigned", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int PiecePreAssigned
		{
			get { return _piecePreAssigned; }
			set { _piecePreAssigned = value; }
		}

		private string? _qcStatus;

		/// <summary>
		/// The status of Quality Control.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("qcStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? QcStatus
		{
			get { return _qcStatus; }
			set { _qcStatus = value; }
		}

		private string? _location;

		/// <summary>
		/// The location of the piece in the camera area.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("location", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? Location
		{
			get { return _location; }
			set { _location = value; }
		}

		private int _rank;

		/// <summary>
		/// The sequential number of a piece.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("rank", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private string? _bestPieceInformation;

		/// <summary>
		/// A detailed description of a piece.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("bestPieceInformation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string? BestPieceInformation
		{
			get { return _bestPieceInformation; }
			set { _bestPieceInformation = value; }
		}

		private long _lastChanged;

		[Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long LastChanged
		{
			get { return _lastChanged; }
			set { _lastChanged = value; }
		}


	}

#nullable restore
}
