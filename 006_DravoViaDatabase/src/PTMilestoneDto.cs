namespace DravoVia.Database {
    
    
    /// <summary>
    /// Represents a Milestone for a milestone sheets
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTMilestoneDto {
        
        private long _milestoneSheetId;

        private long _templateDefinitionId;

        private string _milestoneName;

        private System.Nullable<System.DateTimeOffset> _startDate;

        private bool _startDateNA;

        private System.Nullable<System.DateTimeOffset> _dueDate;

        private bool _dueDateNA;

        private System.Nullable<System.DateTimeOffset> _endDate;

        private bool _endDateNA;

        private System.Nullable<int> _measure;

        private string _measureText;

        private System.Nullable<bool> _isTrue;

        private string _value;

        private string _comment;

        private System.Nullable<bool> _isCompleted;

        private System.Nullable<bool> _override;

        private string _overrideReason;

        private System.Nullable<long> _overrideUserId;

        private string _overrideUserName;

        private System.Nullable<long> _personAssignedId1;

        private string _personAssignedId1Name;

        private System.Nullable<long> _personAssignedId2;

        private string _personAssignedId2Name;

        private System.Nullable<long> _personAssignedId3;

        private string _personAssignedId3Name;

        private System.Nullable<long> _personAssignedId4;

        private string _personAssignedId4Name;

        private System.Nullable<long> _personAssignedId5;

        private string _personAssignedId5Name;

        private System.Nullable<long> _personAssignedId6;

        private string _personAssignedId6Name;

        private string _userCField1;

        private string _userCField2;

        private string _userCField3;

        private System.Nullable<int> _userIField1;

        private System.Nullable<int> _userIField2;

        private System.Nullable<int> _userIField3;

        private System.Nullable<bool> _userBitField1;

        private System.Nullable<bool> _userBitField2;

        private System.Nullable<bool> _userBitField3;

        private System.Nullable<double> _userDblField1;

        private System.Nullable<double> _userDblField2;

        private System.Nullable<double> _userDblField3;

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

        /// <summary>
        /// The milestone sheet identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("milestoneSheetId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long MilestoneSheetId {
            get {
                return this._milestoneSheetId;
            }
            set {
                this._milestoneSheetId = value;
            }
        }
        
        /// <summary>
        /// The template definition identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("templateDefinitionId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TemplateDefinitionId {
            get {
                return this._templateDefinitionId;
            }
            set {
                this._templateDefinitionId = value;
            }
        }
        
        /// <summary>
        /// The name of the milestone
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("milestoneName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MilestoneName {
            get {
                return this._milestoneName;
            }
            set {
                this._milestoneName = value;
            }
        }
        
        /// <summary>
        /// The date that activities to hit this milestone are to start (may be n/a)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("startDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> StartDate {
            get {
                return this._startDate;
            }
            set {
                this._startDate = value;
            }
        }
        
        /// <summary>
        /// Indicates whether start date is not applicable
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("startDateNA", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool StartDateNA {
            get {
                return this._startDateNA;
            }
            set {
                this._startDateNA = value;
            }
        }
        
        /// <summary>
        /// The date that activities to hit this milestone are to be complete (may be n/a)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("dueDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DueDate {
            get {
                return this._dueDate;
            }
            set {
                this._dueDate = value;
            }
        }
        
        /// <summary>
        /// Indicates whether due date is not applicable
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("dueDateNA", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DueDateNA {
            get {
                return this._dueDateNA;
            }
            set {
                this._dueDateNA = value;
            }
        }
        
        /// <summary>
        /// The actual end date of the milestone
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("endDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> EndDate {
            get {
                return this._endDate;
            }
            set {
                this._endDate = value;
            }
        }
        
        /// <summary>
        /// Indicates whether end date is not applicable
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("endDateNA", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool EndDateNA {
            get {
                return this._endDateNA;
            }
            set {
                this._endDateNA = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("measure", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Measure {
            get {
                return this._measure;
            }
            set {
                this._measure = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("measureText", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MeasureText {
            get {
                return this._measureText;
            }
            set {
                this._measureText = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isTrue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsTrue {
            get {
                return this._isTrue;
            }
            set {
                this._isTrue = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        /// <summary>
        /// Used to describe and clarify the status of the milestone
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment {
            get {
                return this._comment;
            }
            set {
                this._comment = value;
            }
        }
        
        /// <summary>
        /// Indicates whether the milestone is to be regarded as completed
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isCompleted", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsCompleted {
            get {
                return this._isCompleted;
            }
            set {
                this._isCompleted = value;
            }
        }
        
        /// <summary>
        /// Indicated that the values held in this milestone have been manually adjusted with a reason for the change
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("override", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> Override {
            get {
                return this._override;
            }
            set {
                this._override = value;
            }
        }
        
        /// <summary>
        /// The override reason
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("overrideReason", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OverrideReason {
            get {
                return this._overrideReason;
            }
            set {
                this._overrideReason = value;
            }
        }
        
        /// <summary>
        /// The override user identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("overrideUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> OverrideUserId {
            get {
                return this._overrideUserId;
            }
            set {
                this._overrideUserId = value;
            }
        }
        
        /// <summary>
        /// The override user name
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("overrideUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OverrideUserName {
            get {
                return this._overrideUserName;
            }
            set {
                this._overrideUserName = value;
            }
        }
        
        /// <summary>
        /// The person assigned to a milestone (0..n people may be nominated)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId1 {
            get {
                return this._personAssignedId1;
            }
            set {
                this._personAssignedId1 = value;
            }
        }
        
        /// <summary>
        /// The name of the person assigned to a milestone
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId1Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId1Name {
            get {
                return this._personAssignedId1Name;
            }
            set {
                this._personAssignedId1Name = value;
            }
        }
        
        /// <summary>
        /// The person assigned identifier id 2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId2 {
            get {
                return this._personAssignedId2;
            }
            set {
                this._personAssignedId2 = value;
            }
        }
        
        /// <summary>
        /// The person assigned name id 2
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId2Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId2Name {
            get {
                return this._personAssignedId2Name;
            }
            set {
                this._personAssignedId2Name = value;
            }
        }
        
        /// <summary>
        /// The person assigned identifier id 3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId3 {
            get {
                return this._personAssignedId3;
            }
            set {
                this._personAssignedId3 = value;
            }
        }
        
        /// <summary>
        /// The person assigned name id 3
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId3Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId3Name {
            get {
                return this._personAssignedId3Name;
            }
            set {
                this._personAssignedId3Name = value;
            }
        }
        
        /// <summary>
        /// The person assigned identifier id 4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId4", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId4 {
            get {
                return this._personAssignedId4;
            }
            set {
                this._personAssignedId4 = value;
            }
        }
        
        /// <summary>
        /// The person assigned name id 4
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId4Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId4Name {
            get {
                return this._personAssignedId4Name;
            }
            set {
                this._personAssignedId4Name = value;
            }
        }
        
        /// <summary>
        /// The person assigned identifier id 5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId5", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId5 {
            get {
                return this._personAssignedId5;
            }
            set {
                this._personAssignedId5 = value;
            }
        }
        
        /// <summary>
        /// The person assigned name id 5
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId5Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId5Name {
            get {
                return this._personAssignedId5Name;
            }
            set {
                this._personAssignedId5Name = value;
            }
        }
        
        /// <summary>
        /// The person assigned identifier id 6
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId6", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> PersonAssignedId6 {
            get {
                return this._personAssignedId6;
            }
            set {
                this._personAssignedId6 = value;
            }
        }
        
        /// <summary>
        /// The person assigned name id 6
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId6Name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PersonAssignedId6Name {
            get {
                return this._personAssignedId6Name;
            }
            set {
                this._personAssignedId6Name = value;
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
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField1 {
            get {
                return this._userBitField1;
            }
            set {
                this._userBitField1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField2 {
            get {
                return this._userBitField2;
            }
            set {
                this._userBitField2 = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> UserBitField3 {
            get {
                return this._userBitField3;
            }
            set {
                this._userBitField3 = value;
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
        
        /// <summary>
        /// Creation time stamp
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime {
            get {
                return this._creationTime;
            }
            set {
                this._creationTime = value;
            }
        }
        
        /// <summary>
        /// The creator user identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> CreatorUserId {
            get {
                return this._creatorUserId;
            }
            set {
                this._creatorUserId = value;
            }
        }
        
        /// <summary>
        /// The creator user name
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("creatorUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CreatorUserName {
            get {
                return this._creatorUserName;
            }
            set {
                this._creatorUserName = value;
            }
        }
        
        /// <summary>
        /// Last modification time stamp
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime {
            get {
                return this._lastModificationTime;
            }
            set {
                this._lastModificationTime = value;
            }
        }
        
        /// <summary>
        /// Last modifier user identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> LastModifierUserId {
            get {
                return this._lastModifierUserId;
            }
            set {
                this._lastModifierUserId = value;
            }
        }
        
        /// <summary>
        /// Last modifier user name
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("lastModifierUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastModifierUserName {
            get {
                return this._lastModifierUserName;
            }
            set {
                this._lastModifierUserName = value;
            }
        }
        
        /// <summary>
        /// Deleter user identifier
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId {
            get {
                return this._deleterUserId;
            }
            set {
                this._deleterUserId = value;
            }
        }
        
        /// <summary>
        /// Deleter user name
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeleterUserName {
            get {
                return this._deleterUserName;
            }
            set {
                this._deleterUserName = value;
            }
        }
        
        /// <summary>
        /// Deletion time stamp
        /// </summary>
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
        
        /// <summary>
        /// The program area identifier
        /// </summary>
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
        
        /// <summary>
        /// The record ID of this milestone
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
    }
}
