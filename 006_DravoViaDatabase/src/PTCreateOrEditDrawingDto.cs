namespace DravoVia.Database {
    using System = global::System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditDrawingDto {
        private long _entityTypeId;
        private long? _ptJobId;
        private long? _ptJobProductId;
        private int _sheetSerialNum;
        private string _sheetNum;
        [Newtonsoft.Json.JsonPropertyAttribute("entityTypeId", Required=Newtonsoft.Json.Required.Always)]
        public long EntityTypeId {
            get {
                return this._entityTypeId;
            }
            set {
                this._entityTypeId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ptJobId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobId {
            get {
                return this._ptJobId;
            }
            set {
                this._ptJobId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ptJobProductId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobProductId {
            get {
                return this._ptJobProductId;
            }
            set {
                this._ptJobProductId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheetSerialNum", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SheetSerialNum {
            get {
                return this._sheetSerialNum;
            }
            set {
                this._sheetSerialNum = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheetNum", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string SheetNum {
            get {
                return this._sheetNum;
            }
            set {
                this._sheetNum = value;
            }
        }
        private string _description;
        [Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string Description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
        
        private string _revisionId;
        [Newtonsoft.Json.JsonPropertyAttribute("revisionId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string RevisionId {
            get {
                return this._revisionId;
            }
            set {
                this._revisionId = value;
            }
        }
        
        private string _issueStatus;
        [Newtonsoft.Json.JsonPropertyAttribute("issueStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string IssueStatus {
            get {
                return this._issueStatus;
            }
            set {
                this._issueStatus = value;
            }
        }
        
        private long? _drafterId1;
        [Newtonsoft.Json.JsonPropertyAttribute("drafterId1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId1 {
            get {
                return this._drafterId1;
            }
            set {
                this._drafterId1 = value;
            }
        }
        
        private long? _drafterId2;
        [Newtonsoft.Json.JsonPropertyAttribute("drafterId2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId2 {
            get {
                return this._drafterId2;
            }
            set {
                this._drafterId2 = value;
            }
        }
        
        private long? _drafterId3;
        [Newtonsoft.Json.JsonPropertyAttribute("drafterId3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId3 {
            get {
                return this._drafterId3;
            }
            set {
                this._drafterId3 = value;
            }
        }
        
        private long? _drafterId4;
        [Newtonsoft.Json.JsonPropertyAttribute("drafterId4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId4 {
            get {
                return this._drafterId4;
            }
            set {
                this._drafterId4 = value;
            }
        }
        
        private long? _drafterCheckId;
        [Newtonsoft.Json.JsonPropertyAttribute("drafterCheckId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterCheckId {
            get {
                return this._drafterCheckId;
            }
            set {
                this._drafterCheckId = value;
            }
        }
        
        private long? _engineerCheckId;
        [Newtonsoft.Json.JsonPropertyAttribute("engineerCheckId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineerCheckId {
            get {
                return this._engineerCheckId;
            }
            set {
                this._engineerCheckId = value;
            }
        }
        
        private long? _sealedById;
        [Newtonsoft.Json.JsonPropertyAttribute("sealedById", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SealedById {
            get {
                return this._sealedById;
            }
            set {
                this._sealedById = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _drawnDate;
        [Newtonsoft.Json.JsonPropertyAttribute("drawnDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DrawnDate {
            get {
                return this._drawnDate;
            }
            set {
                this._drawnDate = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _checkedDate;
        [Newtonsoft.Json.JsonPropertyAttribute("checkedDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> CheckedDate {
            get {
                return this._checkedDate;
            }
            set {
                this._checkedDate = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _releaseDate;
        [Newtonsoft.Json.JsonPropertyAttribute("releaseDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ReleaseDate {
            get {
                return this._releaseDate;
            }
            set {
                this._releaseDate = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _revisionDate;
        [Newtonsoft.Json.JsonPropertyAttribute("revisionDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> RevisionDate {
            get {
                return this._revisionDate;
            }
            set {
                this._revisionDate = value;
            }
        }
        
        private System.Nullable<System.DateTimeOffset> _requiredIndividualDrawingDate;
        [Newtonsoft.Json.JsonPropertyAttribute("requiredIndividualDrawingDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> RequiredIndividualDrawingDate {
            get {
                return this._requiredIndividualDrawingDate;
            }
            set {
                this._requiredIndividualDrawingDate = value;
            }
        }
        
        private long? _drawingTypeWeightId;
        [Newtonsoft.Json.JsonPropertyAttribute("drawingTypeWeightId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawingTypeWeightId {
            get {
                return this._drawingTypeWeightId;
            }
            set {
                this._drawingTypeWeightId = value;
            }
        }
        
        private string _category;
        [Newtonsoft.Json.JsonPropertyAttribute("category", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Category {
            get {
                return this._category;
            }
            set {
                this._category = value;
            }
        }
        
        private long? _drawnById2;
        [Newtonsoft.Json.JsonPropertyAttribute("drawnById2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawnById2 {
            get {
                return this._drawnById2;
            }
            set {
                this._drawnById2 = value;
            }
        }
        
        private long? _modeledById2;
        [Newtonsoft.Json.JsonPropertyAttribute("modeledById2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ModeledById2 {
            get {
                return this._modeledById2;
            }
            set {
                this._modeledById2 = value;
            }
        }
        
        private long? _managedById;
        [Newtonsoft.Json.JsonPropertyAttribute("managedById", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManagedById {
            get {
                return this._managedById;
            }
            set {
                this._managedById = value;
            }
        }
        
        private long? _architectCheckId2;
        [Newtonsoft.Json.JsonPropertyAttribute("architectCheckId2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ArchitectCheckId2 {
            get {
                return this._architectCheckId2;
            }
            set {
                this._architectCheckId2 = value;
            }
        }
        
        private string _userCField1;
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
        
        private string _userCField2;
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
        
        private string _userCField3;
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
        
        private int? _userIField1;
        [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 {
            get {
                return this._userIField1;
            }
            set {
                this._userIField1 = value;
            }
        }
        
        private int? _userIField2;
        [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 {
            get {
                return this._userIField2;
            }
            set {
                this._userIField2 = value;
            }
        }
        
        private int? _userIField3;
        [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 {
            get {
                return this._userIField3;
            }
            set {
                this._userIField3 = value;
            }
        }
        
        private double? _userDblField1;
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 {
            get {
                return this._userDblField1;
            }
            set {
                this._userDblField1 = value;
            }
        }
        
        private double? _userDblField2;
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 {
            get {
                return this._userDblField2;
            }
            set {
                this._userDblField2 = value;
            }
        }
        
        private double? _userDblField3;
        [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 {
            get {
                return this._userDblField3;
            }
            set {
                this._userDblField3 = value;
            }
        }
        
        private System.Nullable<bool> _userBitField1;
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1 {
            get {
                return this._userBitField1;
            }
            set {
                this._userBitField1 = value;
            }
        }
        
        private System.Nullable<bool> _userBitField2;
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField2 {
            get {
                return this._userBitField2;
            }
            set {
                this._userBitField2 = value;
            }
        }
        
        private System.Nullable<bool> _userBitField3;
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField3 {
            get {
                return this._userBitField3;
            }
            set {
                this._userBitField3 = value;
            }
        }
        
        private long? _checkingId;
        [Newtonsoft.Json.JsonPropertyAttribute("checkingId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CheckingId {
            get {
                return this._checkingId;
            }
            set {
                this._checkingId = value;
            }
        }
        
        private long _isReleased;
        [Newtonsoft.Json.JsonPropertyAttribute("isReleased", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long IsReleased {
            get {
                return this._isReleased;
            }
            set {
                this._isReleased = value;
            }
        }
        
        private long? _lastModifierUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId {
            get {
                return this._lastModifierUserId;
            }
            set {
                this._lastModifierUserId = value;
            }
        }
        
        private long? _creatorUserId;
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CreatorUserId {
            get {
                return this._creatorUserId;
            }
            set {
                this._creatorUserId = value;
            }
        }
        
        private string _programArea;
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea {
            get {
                return this._programArea;
            }
            set {
                this._programArea = value;
            }
        }
        
        private System.Collections.Generic.ICollection<string> _errors;
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors {
            get {
                return this._errors;
            }
            set {
                this._errors = value;
            }
        }
        
        private bool _isPTSqlError;
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError {
            get {
                return this._isPTSqlError;
            }
            set {
                this._isPTSqlError = value;
            }
        }
        
        private int _tenantId;
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }
        
        private bool _isDeleted;
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted {
            get {
                return this._isDeleted;
            }
            set {
                this._isDeleted = value;
            }
        }
        
        private long _userId;
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId {
            get {
                return this._userId;
            }
            set {
                this._userId = value;
            }
        }
        
        private long _lastChanged;
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged {
            get {
                return this._lastChanged;
            }
            set {
                this._lastChanged = value;
            }
        }
        
        private long _id;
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
