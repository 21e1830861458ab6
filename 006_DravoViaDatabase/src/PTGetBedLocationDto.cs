using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetBedLocationDto {
        
        private string _name;
        
        private string _description;
        
        private double _length;
        
        private string _lengthStr;
        
        private double _width;
        
        private string _widthStr;
        
        private double _latitude;
        
        private double _longitude;
        
        private string _comment;
        
        private long _plantId;
        
        private string _plantName;
        
        private bool _active;
        
        private string _userCField1;
        
        private string _userCField2;
        
        private string _userCField3;
        
        private System.Nullable<int> _userIField1;
        
        private System.Nullable<int> _userIField2;
        
        private System.Nullable<int> _userIField3;
        
        private System.Nullable<double> _userDblField1;
        
        private System.Nullable<double> _userDblField2;
        
        private System.Nullable<double> _userDblField3;
        
        private bool _hasAudits;
        
        private string _creatorUser;
        
        private string _lastModifierUser;
        
        private System.DateTimeOffset _creationTime;
        
        private System.Nullable<long> _creatorUserId;
        
        private string _creatorUserName;
        
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
        
        private System.Nullable<long> _lastModifierUserId;
        
        private string _lastModifierUserName;
        
        private System.Nullable<long> _deleterUserId;
        
        private string _deleterUserName;
        
        private System.Nullable<System.DateTimeOffset> _deletionTime;
        
        private long _createEditUserId;
        
        private string _programArea;
        
        private System.Collections.Generic.ICollection<string> _errors;
        
        private bool _isPTSqlError;
        
        private int _tenantId;
        
        private bool _isDeleted;
        
        private long _userId;
        
        private long _lastChanged;
        
        private long _id;
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("length", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Length {
            get {
                return this._length;
            }
            set {
                this._length = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lengthStr", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LengthStr {
            get {
                return this._lengthStr;
            }
            set {
                this._lengthStr = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("width", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Width {
            get {
                return this._width;
            }
            set {
                this._width = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("widthStr", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WidthStr {
            get {
                return this._widthStr;
            }
            set {
                this._widthStr = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Latitude {
            get {
                return this._latitude;
            }
            set {
                this._latitude = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Longitude {
            get {
                return this._longitude;
            }
            set {
                this._longitude = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment {
            get {
                return this._comment;
            }
            set {
                this._comment = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("plantName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlantName {
            get {
                return this._plantName;
            }
            set {
                this._plantName = value;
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
        public string UserCField1 {
            get {
                return this._userCField1;
            }
            set {
                this._userCField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 {
            get {
                return this._userCField2;
            }
            set {
                this._userCField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 {
            get {
                return this._userCField3;
            }
            set {
                this._userCField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField1 {
            get {
                return this._userIField1;
            }
            set {
                this._userIField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField2 {
            get {
                return this._userIField2;
            }
            set {
                this._userIField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> UserIField3 {
            get {
                return this._userIField3;
            }
            set {
                this._userIField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField1 {
            get {
                return this._userDblField1;
            }
            set {
                this._userDblField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField2 {
            get {
                return this._userDblField2;
            }
            set {
                this._userDblField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> UserDblField3 {
            get {
                return this._userDblField3;
            }
            set {
                this._userDblField3 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasAudits", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasAudits {
            get {
                return this._hasAudits;
            }
            set {
                this._hasAudits = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUser {
            get {
                return this._creatorUser;
            }
            set {
                this._creatorUser = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUser {
            get {
                return this._lastModifierUser;
            }
            set {
                this._lastModifierUser = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime {
            get {
                return this._creationTime;
            }
            set {
                this._creationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId {
            get {
                return this._creatorUserId;
            }
            set {
                this._creatorUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName {
            get {
                return this._creatorUserName;
            }
            set {
                this._creatorUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime {
            get {
                return this._lastModificationTime;
            }
            set {
                this._lastModificationTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId {
            get {
                return this._lastModifierUserId;
            }
            set {
                this._lastModifierUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName {
            get {
                return this._lastModifierUserName;
            }
            set {
                this._lastModifierUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId {
            get {
                return this._deleterUserId;
            }
            set {
                this._deleterUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeleterUserName {
            get {
                return this._deleterUserName;
            }
            set {
                this._deleterUserName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DeletionTime {
            get {
                return this._deletionTime;
            }
            set {
                this._deletionTime = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("createEditUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreateEditUserId {
            get {
                return this._createEditUserId;
            }
            set {
                this._createEditUserId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return this._programArea;
            }
            set {
                this._programArea = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors {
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return this._isDeleted;
            }
            set {
                this._isDeleted = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return this._lastChanged;
            }
            set {
                this._lastChanged = value;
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
    }
}
