/*
 * Holds the data for creating or editing one engineering confirmation and maps it to and from JSON
 * through Newtonsoft.Json. The class has no logic: each public property reads and writes its own
 * private field, and the setters do not check anything. Each JsonProperty attribute decides
 * whether a key is required, optional or dropped when null. The DataAnnotations attributes on the
 * string properties take effect only when a validator is run on the object, for example
 * Validator.ValidateObject. Newtonsoft ignores them, so an over-long string still deserializes
 * without error.
 */
namespace DravoVia.Database {
    using System = global::System;
    
    
    /// <summary>
    /// GeneratedCode marks the class as tool-generated, so analyzers and similar tooling may treat
    /// it as generated code and skip it. A type alias or a serializer that looks up properties by
    /// reflection will see exactly the members declared here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditEngineeringConfirmationDto {
        
        /// <summary>
        /// The backing fields start at the CLR defaults: 0 for the longs and ints, null for the
        /// strings and nullable types. That is the value a property keeps when its JSON key is
        /// absent and the attribute allows the key to be absent.
        /// </summary>
        private long _id;
        
        private int _tenantId;
        
        private string _name;
        
        private string _description;
        
        private long _jobId;
        
        private long? _jobProductId;
        
        private long? _markId;
        
        /// <summary>
        /// DateTimeOffset keeps the UTC offset it was given, so a date read from JSON with an
        /// offset such as +02:00 keeps that offset when written back.
        /// </summary>
        private System.Nullable<System.DateTimeOffset> _pourDate;
        
        private System.Nullable<System.DateTimeOffset> _reportedDate;
        
        private long? _engineerAssignedId;
        
        private long _typeId;
        
        private long _confirmationStatusId;
        
        private long? _qcInspectorId;
        
        private long? _manufacturingPieceListId;
        
        private long? _responsibleId;
        
        private long? _levelId;
        
        private string _comment;
        
        private string _location;
        
        private string _userCField1;
        
        private string _userCField2;
        
        private string _userCField3;
        
        private int? _userIField1;
        
        private int? _userIField2;
        
        private int? _userIField3;
        
        private double? _userDblField1;
        
        private double? _userDblField2;
        
        private double? _userDblField3;
        
        private bool? _userBitField1;
        
        private bool? _userBitField2;
        
        private bool? _userBitField3;
        
        private long _lastChanged;
        
        private long _editUserId;
        
        private long _ecSubmittedId;
        
        private long _repairECReportByErectionId;
        
        /// <summary>
        /// DisallowNull lets the id key be missing, in which case Id stays 0. A long is never null,
        /// so serialization always writes it, and NullValueHandling.Ignore never removes it.
        /// Because of this, a body without an id cannot be told apart from one that sends "id": 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        /// <summary>
        /// TenantId follows the same rules as Id. If the key is missing it stays 0, and it is
        /// always written on output.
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
        /// Required.Always means reading JSON without a name key, or with "name": null, throws
        /// JsonSerializationException, and serializing while Name is null also throws.
        /// Required(AllowEmptyStrings=true) accepts "" but rejects null at validation.
        /// StringLength(50) rejects 51 characters or more, but only when a validator runs. For
        /// example, a 60-character name deserializes fine and fails only in
        /// Validator.ValidateObject.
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
        /// Description has the same rules as Name, but its length limit is 512 characters. An empty
        /// string passes both checks, so a client can send "" when it has no description.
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
        
        /// <summary>
        /// Required.Always only checks that the key is present and not null; it does not check the
        /// value. So "jobId": 0 is accepted, and any range checks must be done elsewhere.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required=Newtonsoft.Json.Required.Always)]
        public long JobId {
            get {
                return this._jobId;
            }
            set {
                this._jobId = value;
            }
        }
        
        /// <summary>
        /// With Required.Default the key may be missing or null, and both leave the property null.
        /// NullValueHandling.Ignore leaves null properties out when writing, so a reader of the
        /// output sees no jobProductId key at all rather than a null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? JobProductId {
            get {
                return this._jobProductId;
            }
            set {
                this._jobProductId = value;
            }
        }
        
        /// <summary>
        /// MarkId behaves like JobProductId: it is optional, null when missing, and left out of the
        /// output when null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("markId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MarkId {
            get {
                return this._markId;
            }
            set {
                this._markId = value;
            }
        }
        
        /// <summary>
        /// When PourDate has a value, Newtonsoft writes it by default as an ISO 8601 string that
        /// includes the offset. When it is null, the key is left out, as with the other optional
        /// members.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("pourDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> PourDate {
            get {
                return this._pourDate;
            }
            set {
                this._pourDate = value;
            }
        }
        
        /// <summary>
        /// ReportedDate follows the same rules as PourDate: it is optional and dropped from the
        /// output when null.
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
        /// EngineerAssignedId and the other nullable long ids that follow are all optional, become
        /// null when missing, and are skipped when writing while null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("engineerAssignedId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineerAssignedId {
            get {
                return this._engineerAssignedId;
            }
            set {
                this._engineerAssignedId = value;
            }
        }
        
        /// <summary>
        /// TypeId must be present and not null when reading. If it is missing, Newtonsoft throws
        /// before the object reaches any caller.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("typeId", Required=Newtonsoft.Json.Required.Always)]
        public long TypeId {
            get {
                return this._typeId;
            }
            set {
                this._typeId = value;
            }
        }
        
        /// <summary>
        /// ConfirmationStatusId has the same rule as TypeId: a missing key is an error, not a
        /// default of 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("confirmationStatusId", Required=Newtonsoft.Json.Required.Always)]
        public long ConfirmationStatusId {
            get {
                return this._confirmationStatusId;
            }
            set {
                this._confirmationStatusId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcInspectorId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? QcInspectorId {
            get {
                return this._qcInspectorId;
            }
            set {
                this._qcInspectorId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("manufacturingPieceListId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManufacturingPieceListId {
            get {
                return this._manufacturingPieceListId;
            }
            set {
                this._manufacturingPieceListId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("responsibleId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ResponsibleId {
            get {
                return this._responsibleId;
            }
            set {
                this._responsibleId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("levelId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LevelId {
            get {
                return this._levelId;
            }
            set {
                this._levelId = value;
            }
        }
        
        /// <summary>
        /// Comment is optional, and StringLength(512) only checks a value that is not null. A null
        /// comment passes validation, while a 513-character comment fails once a validator runs.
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
        /// Location has the same rules as Comment: it may be null or missing and must be at most
        /// 512 characters when present.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("location", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(512)]
        public string Location {
            get {
                return this._location;
            }
            set {
                this._location = value;
            }
        }
        
        /// <summary>
        /// UserCField1 through UserCField3 are optional strings capped at 50 characters by
        /// validation. When null they are not written out.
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
        /// The JSON value is converted to an int. A number outside the Int32 range, such as
        /// 3000000000, makes deserialization throw instead of being cut down to fit.
        /// </summary>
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
        
        /// <summary>
        /// UserDblField1 through UserDblField3 accept any JSON number, including whole numbers,
        /// which Newtonsoft converts to double.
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
        
        /// <summary>
        /// A bool? has three states. true and false are written as JSON values, while null is left
        /// out of the output entirely.
        /// </summary>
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
        
        /// <summary>
        /// LastChanged must be present and not null when reading, but no range or ordering of its
        /// value is checked here.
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
        
        /// <summary>
        /// EditUserId may be missing, in which case it stays 0. Because it is a non-nullable long,
        /// it is always written on output.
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
        /// EcSubmittedId has the same behavior as EditUserId: if the key is missing the value is 0,
        /// which looks the same as an explicit 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ecSubmittedId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EcSubmittedId {
            get {
                return this._ecSubmittedId;
            }
            set {
                this._ecSubmittedId = value;
            }
        }
        
        /// <summary>
        /// RepairECReportByErectionId also defaults to 0 when the key is missing, and is always
        /// written on output.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("repairECReportByErectionId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long RepairECReportByErectionId {
            get {
                return this._repairECReportByErectionId;
            }
            set {
                this._repairECReportByErectionId = value;
            }
        }
    }
}
