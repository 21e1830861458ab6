namespace DravoVia.Database {
    /// <summary>
    /// Defines the <see cref="PTCreateOrEditEquipmentDto" />
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditEquipmentDto {
        private string number;
        private long typeId;
        private long plantId;
        private long? locationId;
        private long stateId;
        private long? trailerId;
        private long? ownerId;
        private string userCField1;
        private string userCField2;
        private string userCField3;
        private string userCField4;
        private string userCField5;
        private string userCField6;
        private string userCField7;
        private string userCField8;
        private string userCField9;
        private long? creatorUserId;
        private long? lastModifierUserId;
        private bool active;
        private int? userIField1;
        private int? userIField2;
        private int? userIField3;
        private int? userIField4;
        private int? userIField5;
        private double? userDblField1;
        private double? userDblField2;
        private double? userDblField3;
        private double? userDblField4;
        private double? userDblField5;
        private bool? userBitField1;
        private bool? userBitField2;
        private bool? userBitField3;
        private bool? userBitField4;
        private bool? userBitField5;
        private string progamArea;
        private System.Collections.Generic.ICollection<string> errors;
        private bool isPTSqlError;
        private int tenantId;
        private bool isDeleted;
        private long userId;
        private long lastChanged;
        private long id;
        /// <summary>
        /// Gets or sets the Number
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Number {
            get {
                return number;
            }
            set {
                number = value;
            }
        }

        /// <summary>
        /// Gets or sets the TypeId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("typeId", Required = Newtonsoft.Json.Required.Always)]
        public long TypeId {
            get {
                return typeId;
            }
            set {
                typeId = value;
            }
        }

        /// <summary>
        /// Gets or sets the PlantId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("plantId", Required = Newtonsoft.Json.Required.Always)]
        public long PlantId {
            get {
                return plantId;
            }
            set {
                plantId = value;
            }
        }

        /// <summary>
        /// Gets or sets the LocationId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocationId {
            get {
                return locationId;
            }
            set {
                locationId = value;
            }
        }

        /// <summary>
        /// Gets or sets the StateId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("stateId", Required = Newtonsoft.Json.Required.Always)]
        public long StateId {
            get {
                return stateId;
            }
            set {
                stateId = value;
            }
        }

        /// <summary>
        /// Gets or sets the TrailerId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("trailerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TrailerId {
            get {
                return trailerId;
            }
            set {
                trailerId = value;
            }
        }

        /// <summary>
        /// Gets or sets the OwnerId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ownerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OwnerId {
            get {
                return ownerId;
            }
            set {
                ownerId = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField1
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField1 {
            get {
                return userCField1;
            }
            set {
                userCField1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField2 {
            get {
                return userCField2;
            }
            set {
                userCField2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField3 {
            get {
                return userCField3;
            }
            set {
                userCField3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField4 {
            get {
                return userCField4;
            }
            set {
                userCField4 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField5 {
            get {
                return userCField5;
            }
            set {
                userCField5 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField6
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField6 {
            get {
                return userCField6;
            }
            set {
                userCField6 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField7
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField7 {
            get {
                return userCField7;
            }
            set {
                userCField7 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField8
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = 
Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField8 {
            get {
                return userCField8;
            }
            set {
                userCField8 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserCField9
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string UserCField9 {
            get {
                return userCField9;
            }
            set {
                userCField9 = value;
            }
        }

        /// <summary>
        /// Gets or sets the CreatorUserId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId {
            get {
                return creatorUserId;
            }
            set {
                creatorUserId = value;
            }
        }

        /// <summary>
        /// Gets or sets the LastModifierUserId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId {
            get {
                return lastModifierUserId;
            }
            set {
                lastModifierUserId = value;
            }
        }

        /// <summary>
        /// Gets or sets the Active
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active {
            get {
                return active;
            }
            set {
                active = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserIField1
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 {
            get {
                return userIField1;
            }
            set {
                userIField1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserIField2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 {
            get {
                return userIField2;
            }
            set {
                userIField2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserIField3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 {
            get {
                return userIField3;
            }
            set {
                userIField3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserIField4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4 {
            get {
                return userIField4;
            }
            set {
                userIField4 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserIField5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5 {
            get {
                return userIField5;
            }
            set {
                userIField5 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserDblField1
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 {
            get {
                return userDblField1;
            }
            set {
                userDblField1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserDblField2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 {
            get {
                return userDblField2;
            }
            set {
                userDblField2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserDblField3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 {
            get {
                return userDblField3;
            }
            set {
                userDblField3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserDblField4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4 {
            get {
                return userDblField4;
            }
            set {
                userDblField4 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserDblField5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5 {
            get {
                return userDblField5;
            }
            set {
                userDblField5 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserBitField1
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 {
            get {
                return userBitField1;
            }
            set {
                userBitField1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserBitField2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        
        public bool? UserBitField2 {
            get {
                return userBitField2;
            }
            set {
                userBitField2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserBitField3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 {
            get {
                return userBitField3;
            }
            set {
                userBitField3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserBitField4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = 
Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField4 {
            get {
                return userBitField4;
            }
            set {
                userBitField4 = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserBitField5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField5 {
            get {
                return userBitField5;
            }
            set {
                userBitField5 = value;
            }
        }

        /// <summary>
        /// Gets or sets the ProgramArea
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return progamArea;
            }
            set {
                progamArea = value;
            }
        }

        /// <summary>
        /// Gets or sets the Errors
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors {
            get {
                return errors;
            }
            set {
                errors = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsPTSqlError
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return isPTSqlError;
            }
            set {
                isPTSqlError = value;
            }
        }

        /// <summary>
        /// Gets or sets the TenantId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return tenantId;
            }
            set {
                tenantId = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsDeleted
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return isDeleted;
            }
            set {
                isDeleted = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserId
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return userId;
            }
            set {
                userId = value;
            }
        }

        /// <summary>
        /// Gets or sets the LastChanged
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return lastChanged;
            }
            set {
                lastChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
    }
}
