/*
 * Holds the data for creating or editing one engineering confirmation issue and maps it to and
 * from JSON with Newtonsoft.Json. Each property stores a private field without checking it.
 * Whether a key is required comes only from the JsonProperty attributes, and the length limits
 * take effect only when a DataAnnotations validator runs. It has fewer custom fields than
 * PTCreateOrEditEngineeringConfirmationDto: three strings, one double and one bool.
 */
namespace DravoVia.Database {
    using System = global::System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditEngineeringConfirmationIssueDto {
        
        private long _id;
        
        private long _engineeringConfirmationId;
        
        private int _tenantId;
        
        private string _name;
        
        private string _description;
        
        private long _issueTypeId;
        
        private System.Nullable<System.DateTimeOffset> _reportedDate;
        
        private string _comment;
        
        private string _userCField1;
        
        private string _userCField2;
        
        private string _userCField3;
        
        private double? _userDblField1;
        
        private bool? _userBitField1;
        
        private long _editUserId;
        
        private long _lastChanged;
        
        /// <summary>
        /// Here Id uses Required.Always, so a JSON body without an id key fails to deserialize. In
        /// PTCreateOrEditEngineeringConfirmationDto, by contrast, an id may be omitted and becomes
        /// 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Always)]
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        /// <summary>
        /// EngineeringConfirmationId is required when reading. Sending 0 still passes, because only
        /// the presence of the key is checked.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("engineeringConfirmationId", Required=Newtonsoft.Json.Required.Always)]
        public long EngineeringConfirmationId {
            get {
                return this._engineeringConfirmationId;
            }
            set {
                this._engineeringConfirmationId = value;
            }
        }
        
        /// <summary>
        /// TenantId may be missing and then stays 0. It is always written on output.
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
        /// Name is required by both JSON and validation. An empty string is allowed, null is not,
        /// and validation fails above 50 characters.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        /// <summary>
        /// Description follows the same rules as Name, with a limit of 512 characters.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("issueTypeId", Required=Newtonsoft.Json.Required.Always)]
        public long IssueTypeId {
            get {
                return this._issueTypeId;
            }
            set {
                this._issueTypeId = value;
            }
        }
        
        /// <summary>
        /// ReportedDate is optional. It is null when the key is missing and is left out when
        /// writing while null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("reportedDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ReportedDate {
            get {
                return this._reportedDate;
            }
            set {
                this._reportedDate = value;
            }
        }
        
        /// <summary>
        /// Comment is optional. The 512-character limit is checked only for a value that is not
        /// null and only when a validator runs.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Comment {
            get {
                return this._comment;
            }
            set {
                this._comment = value;
            }
        }
        
        /// <summary>
        /// UserCField1 through UserCField3 are optional and each is limited to 50 characters by
        /// validation.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 {
            get {
                return this._userCField1;
            }
            set {
                this._userCField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 {
            get {
                return this._userCField2;
            }
            set {
                this._userCField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 {
            get {
                return this._userCField3;
            }
            set {
                this._userCField3 = value;
            }
        }
        
        /// <summary>
        /// UserDblField1 and UserBitField1 are optional and are not written out when null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 {
            get {
                return this._userDblField1;
            }
            set {
                this._userDblField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 {
            get {
                return this._userBitField1;
            }
            set {
                this._userBitField1 = value;
            }
        }
        
        /// <summary>
        /// EditUserId may be missing, in which case it stays 0, and it is always written on output.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId {
            get {
                return this._editUserId;
            }
            set {
                this._editUserId = value;
            }
        }
        
        /// <summary>
        /// LastChanged must be present and not null when reading, or Newtonsoft throws
        /// JsonSerializationException.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.Always)]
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
