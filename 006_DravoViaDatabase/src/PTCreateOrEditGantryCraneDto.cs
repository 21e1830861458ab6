
namespace DravoVia.Database
{
    /// <summary>Represents the PTCreateOrEditGantryCraneDto model.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditGantryCraneDto
    {
        private string _name;
        private string _description;
        private System.DateTimeOffset _startLoadTime;
        private int _loadingCrew;
        private string _comment;
        private bool _usedInLoading;
        private bool _active;
        private string _userCField1;
        private string _userCField2;
        private string _userCField3;
        private string _userCField4;
        private string _userCField5;
        private string _userCField6;
        private System.DateTimeOffset? _userDateField1;
        private System.DateTimeOffset? _userDateField2;
        private System.DateTimeOffset? _userDateField3;
        private int? _userIField1;
        private int? _userIField2;
        private int? _userIField3;
        private bool? _userBitField1;
        private bool? _userBitField2;
        private bool? _userBitField3;
        private double? _userDblField1;
        private double? _userDblField2;
        private double? _userDblField3;
        private string _programArea;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        /// <summary>Gets or sets the name.</summary>
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>Gets or sets the description.</summary>
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>Gets or sets the start load time.</summary>
        [Newtonsoft.Json.JsonProperty("startLoadTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset StartLoadTime
        {
            get { return _startLoadTime; }
            set { _startLoadTime = value; }
        }

        /// <summary>Gets or sets the loading crew.</summary>
        [Newtonsoft.Json.JsonProperty("loadingCrew", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int LoadingCrew
        {
            get { return _loadingCrew; }
            set { _loadingCrew = value; }
        }

        /// <summary>Gets or sets the comment.</summary>
        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>Gets or sets the used in loading.</summary>
        [Newtonsoft.Json.JsonProperty("usedInLoading", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UsedInLoading
        {
            get { return _usedInLoading; }
            set { _usedInLoading = value; }
        }

        /// <summary>Gets or sets the active.</summary>
        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>Gets or sets the user c field1.</summary>
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1
        {
            get { return _userCField1; }
            set { _userCField1 = value; }
        }

        /// <summary>Gets or sets the user c field2.</summary>
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2
        {
            get { return _userCField2; }
            set { _userCField2 = value; }
        }

        /// <summary>Gets or sets the user c field3.</summary>
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3
        {
            get { return _userCField3; }
            set { _userCField3 = value; }
        }

        /// <summary>Gets or sets the user c field4.</summary>
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4
        {
            get { return _userCField4; }
            set { _userCField4 = value; }
        }

        /// <summary>Gets or sets the user c field5.</summary>
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5
        {
            get { return _userCField5; }
            set { _userCField5 = value; }
        }

        /// <summary>Gets or sets the user c field6.</summary>
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6
        {
            get { return _userCField6; }
            set { _userCField6 = value; }
        }

        /// <summary>Gets or sets the user date field1.</summary>
        [Newtonsoft.Json.JsonProperty("userDateField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField1
        {
            get { return _userDateField1; }
            set { _userDateField1 = value; }
        }

        /// <summary>Gets or sets the user date field2.</summary>
        [Newtonsoft.Json.JsonProperty("userDateField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField2
        {
            get { return _userDateField2; }
            set { _userDateField2 = value; }
        }

        /// <summary>Gets or sets the user date field3.</summary>
        [Newtonsoft.Json.JsonProperty("userDateField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? UserDateField3
        {
            get { return _userDateField3; }
            set { _userDateField3 = value; }
        }

        /// <summary>Gets or sets the user i field1.</summary>
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1
        {
            get { return _userIField1; }
            set { _userIField1 = value; }
        }

        /// <summary>Gets or sets the user i field2.</summary>
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2
        {
            get { return _userIField2; }
            set { _userIField2 = value; }
        }

        /// <summary>Gets or sets the user i field3.</summary>
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3
        {
            get { return _userIField3; }
            set { _userIField3 = value; }
        }

        /// <summary>Gets or sets the user bit field1.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1
        {
            get { return _userBitField1; }
            set { _userBitField1 = value; }
        }

        /// <summary>Gets or sets the user bit field2.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2
        {
            get { return _userBitField2; }
            set { _userBitField2 = value; }
        }

        /// <summary>Gets or sets the user bit field3.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3
        {
            get { return _userBitField3; }
            set { _userBitField3 = value; }
        }

        /// <summary>Gets or sets the user dbl field1.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1
        {
            get { return _userDblField1; }
            set { _userDblField1 = value; }
        }

        /// <summary>Gets or sets the user dbl field2.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2
        {
            get { return _userDblField2; }
            set { _userDblField2 = value; }
        }

        /// <summary>Gets or sets the user dbl field3.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3
        {
            get { return _userDblField3; }
            set { _userDblField3 = value; }
        }

        /// <summary>Gets or sets the program area.</summary>
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        /// <summary>Gets or sets the errors.</summary>
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>Gets or sets a value indicating whether this instance is PT SQL error.</summary>
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value; }
        }

        /// <summary>Gets or sets the tenant id.</summary>
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>Gets or sets a value indicating whether this instance is deleted.</summary>
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>Gets or sets the user id.</summary>
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>Gets or sets the last changed.</summary>
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        /// <summary>Gets or sets the id.</summary>
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
