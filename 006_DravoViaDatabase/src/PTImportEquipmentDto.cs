namespace DravoVia.Database {
    using System = global::System;
    
#nullable enable
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportEquipmentDto {
        
        private string? _number;
        
        private long _typeId;
        
        private string? _type;
        
        private long _plantId;
        
        private string? _plant;
        
        private long? _locationId;
        
        private string? _location;
        
        private long _stateId;
        
        private string? _state;
        
        private long? _trailerId;
        
        private string? _trailer;
        
        private long? _ownerId;
        
        private string? _owner;
        
        private bool _active;
        
        private string? _userCField1;
        
        private string? _userCField2;
        
        private string? _userCField3;
        
        private string? _userCField4;
        
        private string? _userCField5;
        
        private string? _userCField6;
        
        private string? _userCField7;
        
        private string? _userCField8;
        
        private string? _userCField9;
        
        private int? _userIField1;
        
        private int? _userIField2;
        
        private int? _userIField3;
        
        private int? _userIField4;
        
        private int? _userIField5;
        
        private double? _userDblField1;
        
        private double? _userDblField2;
        
        private double? _userDblField3;
        
        private double? _userDblField4;
        
        private double? _userDblField5;
        
        private bool? _userBitField1;
        
        private bool? _userBitField2;
        
        private bool? _userBitField3;
        
        private bool? _userBitField4;
        
        private bool? _userBitField5;
        
        private System.DateTimeOffset? _lastModificationTime;
        
        private long? _deleterUserId;
        
        private System.DateTimeOffset? _deletionTime;
        
        private bool? _isDeleted;
        
        private System.DateTimeOffset? _creationTime;
        
        private System.Guid _binaryObjectId;
        
        private string? _binaryObjectDescription;
        
        private string? _sheetName;
        
        private System.Collections.Generic.ICollection<string>? _sheets;
        
        private System.Collections.Generic.ICollection<string>? _headers;
        
        private System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? _colLayout;
        
        private PTNAVCustomFormRowsDto? _importCustomForm;
        
        private string? _exception;
        
        private System.Collections.Generic.ICollection<string>? _importedColumns;
        
        private long _id;
        
        private int _tenantId;
        
        private long _userId;
        
        private string? _programArea;
        
        private long _lastChanged;
        
        private System.Collections.Generic.ICollection<string>? _errors;
        
        private bool _isPTSqlError;
        
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Number {
            get {
                return this._number;
            }
            set {
                this._number = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("typeId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TypeId {
            get {
                return this._typeId;
            }
            set {
                this._typeId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("type", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId {
            get {
                return this._plantId;
            }
            set {
                this._plantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("plant", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Plant {
            get {
                return this._plant;
            }
            set {
                this._plant = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("locationId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocationId {
            get {
                return this._locationId;
            }
            set {
                this._locationId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("location", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Location {
            get {
                return this._location;
            }
            set {
                this._location = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stateId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long StateId {
            get {
                return this._stateId;
            }
            set {
                this._stateId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("state", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? State {
            get {
                return this._state;
            }
            set {
                this._state = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailerId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TrailerId {
            get {
                return this._trailerId;
            }
            set {
                this._trailerId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("trailer", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Trailer {
            get {
                return this._trailer;
            }
            set {
                this._trailer = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ownerId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OwnerId {
            get {
                return this._ownerId;
            }
            set {
                this._ownerId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("owner", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Owner {
            get {
                return this._owner;
            }
            set {
                this._owner = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField1 {
            get {
                return this._userCField1;
            }
            set {
                this._userCField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField2 {
            get {
                return this._userCField2;
            }
            set {
                this._userCField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField3 {
            get {
                return this._userCField3;
            }
            set {
                this._userCField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField4 {
            get {
                return this._userCField4;
            }
            set {
                this._userCField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField5 {
            get {
                return this._userCField5;
            }
            set {
                this._userCField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField6", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField6 {
            get {
                return this._userCField6;
            }
            set {
                this._userCField6 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField7", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField7 {
            get {
                return this._userCField7;
            }
            set {
                this._userCField7 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField8", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField8 {
            get {
                return this._userCField8;
            }
            set {
                this._userCField8 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField9", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserCField9 {
            get {
                return this._userCField9;
            }
            set {
                this._userCField9 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 {
            get {
                return this._userIField1;
            }
            set {
                this._userIField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 {
            get {
                return this._userIField2;
            }
            set {
                this._userIField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 {
            get {
                return this._userIField3;
            }
            set {
                this._userIField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4 {
            get {
                return this._userIField4;
            }
            set {
                this._userIField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5 {
            get {
                return this._userIField5;
            }
            set {
                this._userIField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 {
            get {
                return this._userDblField1;
            }
            set {
                this._userDblField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 {
            get {
                return this._userDblField2;
            }
            set {
                this._userDblField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 {
            get {
                return this._userDblField3;
            }
            set {
                this._userDblField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4 {
            get {
                return this._userDblField4;
            }
            set {
                this._userDblField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5 {
            get {
                return this._userDblField5;
            }
            set {
                this._userDblField5 = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2 {
            get {
                return this._userBitField2;
            }
            set {
                this._userBitField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 {
            get {
                return this._userBitField3;
            }
            set {
                this._userBitField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField4 {
            get {
                return this._userBitField4;
            }
            set {
                this._userBitField4 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField5 {
            get {
                return this._userBitField5;
            }
            set {
                this._userBitField5 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime {
            get {
                return this._lastModificationTime;
            }
            set {
                this._lastModificationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId {
            get {
                return this._deleterUserId;
            }
            set {
                this._deleterUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime {
            get {
                return this._deletionTime;
            }
            set {
                this._deletionTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDeleted {
            get {
                return this._isDeleted;
            }
            set {
                this._isDeleted = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreationTime {
            get {
                return this._creationTime;
            }
            set {
                this._creationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId {
            get {
                return this._binaryObjectId;
            }
            set {
                this._binaryObjectId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectDescription", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? BinaryObjectDescription {
            get {
                return this._binaryObjectDescription;
            }
            set {
                this._binaryObjectDescription = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheetName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SheetName {
            get {
                return this._sheetName;
            }
            set {
                this._sheetName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheets", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Sheets {
            get {
                return this._sheets;
            }
            set {
                this._sheets = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("headers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Headers {
            get {
                return this._headers;
            }
            set {
                this._headers = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("colLayout", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? ColLayout {
            get {
                return this._colLayout;
            }
            set {
                this._colLayout = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("importCustomForm", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto? ImportCustomForm {
            get {
                return this._importCustomForm;
            }
            set {
                this._importCustomForm = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("exception", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Exception {
            get {
                return this._exception;
            }
            set {
                this._exception = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("importedColumns", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? ImportedColumns {
            get {
                return this._importedColumns;
            }
            set {
                this._importedColumns = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return this._userId;
            }
            set {
                this._userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ProgramArea {
            get {
                return this._programArea;
            }
            set {
                this._programArea = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string>? Errors {
            get {
                return this._errors;
            }
            set {
                this._errors = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return this._isPTSqlError;
            }
            set {
                this._isPTSqlError = value;
            }
        }
    }
}
