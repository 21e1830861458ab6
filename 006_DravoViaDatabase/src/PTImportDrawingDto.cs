using System;

namespace DravoVia.Database
{
    /// <summary>PTImportDrawingDto.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportDrawingDto 
    {
        private long _entityTypeId;

        /// <summary>Gets or sets the entity type identifier.</summary>
        [Newtonsoft.Json.JsonProperty("entityTypeId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EntityTypeId { get => _entityTypeId; set => _entityTypeId = value; }

        private string _entityType;

        /// <summary>Gets or sets the type of the entity.</summary>
        [Newtonsoft.Json.JsonProperty("entityType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EntityType { get => _entityType; set => _entityType = value; }

        private long? _ptJobId;

        /// <summary>Gets or sets the pt job id.</summary>
        [Newtonsoft.Json.JsonProperty("ptJobId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobId { get => _ptJobId; set => _ptJobId = value; }

        private string _job;

        /// <summary>Gets or sets the job.</summary>
        [Newtonsoft.Json.JsonProperty("job", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Job { get => _job; set => _job = value; }

        private long? _ptJobProductId;

        /// <summary>Gets or sets the pt job product id.</summary>
        [Newtonsoft.Json.JsonProperty("ptJobProductId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PtJobProductId { get => _ptJobProductId; set => _ptJobProductId = value; }

        private string _product;

        /// <summary>Gets or sets the product.</summary>
        [Newtonsoft.Json.JsonProperty("product", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Product { get => _product; set => _product = value; }

        private int _sheetSerialNum;

        /// <summary>Gets or sets the sheet serial number.</summary>
        [Newtonsoft.Json.JsonProperty("sheetSerialNum", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SheetSerialNum { get => _sheetSerialNum; set => _sheetSerialNum = value; }

        private string _sheetNum;

        /// <summary>Gets or sets the sheet number.</summary>
        [Newtonsoft.Json.JsonProperty("sheetNum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetNum { get => _sheetNum; set => _sheetNum = value; }

        private string _description;

        /// <summary>Gets or sets the description.</summary>
        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get => _description; set => _description = value; }

        private string _revisionId;

        /// <summary>Gets or sets the revision id.</summary>
        [Newtonsoft.Json.JsonProperty("revisionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RevisionId { get => _revisionId; set => _revisionId = value; }

        private string _issueStatus;

        /// <summary>Gets or sets the issue status.</summary>
        [Newtonsoft.Json.JsonProperty("issueStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IssueStatus { get => _issueStatus; set => _issueStatus = value; }

        private long? _drafterId1;

        /// <summary>Gets or sets the drafter id1.</summary>
        [Newtonsoft.Json.JsonProperty("drafterId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId1 { get => _drafterId1; set => _drafterId1 = value; }

        private string _drafter1;

        /// <summary>Gets or sets the drafter1.</summary>
        [Newtonsoft.Json.JsonProperty("drafter1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Drafter1 { get => _drafter1; set => _drafter1 = value; }

        private long? _drafterId2;

        /// <summary>Gets or sets the drafter id2.</summary>
        [Newtonsoft.Json.JsonProperty("drafterId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId2 { get => _drafterId2; set => _drafterId2 = value; }

        private string _drafter2;

        /// <summary>Gets or sets the drafter2.</summary>
        [Newtonsoft.Json.JsonProperty("drafter2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Drafter2 { get => _drafter2; set => _drafter2 = value; }

        private long? _drafterId3;

        /// <summary>Gets or sets the drafter id3.</summary>
        [Newtonsoft.Json.JsonProperty("drafterId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId3 { get => _drafterId3; set => _drafterId3 = value; }

        private string _drafter3;

        /// <summary>Gets or sets the drafter3.</summary>
        [Newtonsoft.Json.JsonProperty("drafter3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Drafter3 { get => _drafter3; set => _drafter3 = value; }

        private long? _drafterId4;

        /// <summary>Gets or sets the drafter id4.</summary>
        [Newtonsoft.Json.JsonProperty("drafterId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterId4 { get => _drafterId4; set => _drafterId4 = value; }

        private string _drafter4;

        /// <summary>Gets or sets the drafter4.</summary>
        [Newtonsoft.Json.JsonProperty("drafter4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Drafter4 { get => _drafter4; set => _drafter4 = value; }

        private long? _drafterCheckId;

        /// <summary>Gets or sets the drafter check id.</summary>
        [Newtonsoft.Json.JsonProperty("drafterCheckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrafterCheckId { get => _drafterCheckId; set => _drafterCheckId = value; }

        private string _drafterCheck;

        /// <summary>Gets or sets the drafter check.</summary>
        [Newtonsoft.Json.JsonProperty("drafterCheck", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DrafterCheck { get => _drafterCheck; set => _drafterCheck = value; }

        private long? _engineerCheckId;

        /// <summary>Gets or sets the engineer check id.</summary>
        [Newtonsoft.Json.JsonProperty("engineerCheckId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? EngineerCheckId { get => _engineerCheckId; set => _engineerCheckId = value; }

        private string _engineerCheck;

        /// <summary>Gets or sets the engineer check.</summary>
        [Newtonsoft.Json.JsonProperty("engineerCheck", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EngineerCheck { get => _engineerCheck; set => _engineerCheck = value; }

        private long? _sealedById;

        /// <summary>Gets or sets the sealed by id.</summary>
        [Newtonsoft.Json.JsonProperty("sealedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SealedById { get => _sealedById; set => _sealedById = value; }

        private string _sealedBy;

        /// <summary>Gets or sets the sealed by.</summary>
        [Newtonsoft.Json.JsonProperty("sealedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SealedBy { get => _sealedBy; set => _sealedBy = value; }

        private DateTimeOffset? _drawnDate;

        /// <summary>Gets or sets the drawn date.</summary>
        [Newtonsoft.Json.JsonProperty("drawnDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? DrawnDate { get => _drawnDate; set => _drawnDate = value; }

        private DateTimeOffset? _checkedDate;

        /// <summary>Gets or sets the checked date.</summary>
        [Newtonsoft.Json.JsonProperty("checkedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? CheckedDate { get => _checkedDate; set => _checkedDate = value; }

        private DateTimeOffset? _releaseDate;

        /// <summary>Gets or sets the release date.</summary>
        [Newtonsoft.Json.JsonProperty("releaseDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? ReleaseDate { get => _releaseDate; set => _releaseDate = value; }

        private DateTimeOffset? _revisionDate;

        /// <summary>Gets or sets the revision date.</summary>
        [Newtonsoft.Json.JsonProperty("revisionDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? RevisionDate { get => _revisionDate; set => _revisionDate = value; }

        private DateTimeOffset? _requiredIndividualDrawingDate;

        /// <summary>Gets or sets the required individual drawing date.</summary>
        [Newtonsoft.Json.JsonProperty("requiredIndividualDrawingDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? RequiredIndividualDrawingDate { get => _requiredIndividualDrawingDate; set => _requiredIndividualDrawingDate = value; }

        private long? _drawingTypeWeightId;

        /// <summary>Gets or sets the drawing type weight id.</summary>
        [Newtonsoft.Json.JsonProperty("drawingTypeWeightId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawingTypeWeightId { get => _drawingTypeWeightId; set => _drawingTypeWeightId = value; }

        private string _drawingTypeWeight;

        /// <summary>Gets or sets the drawing type weight.</summary>
        [Newtonsoft.Json.JsonProperty("drawingTypeWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DrawingTypeWeight { get => _drawingTypeWeight; set => _drawingTypeWeight = value; }

        private string _category;

        /// <summary>Gets or sets the category.</summary>
        [Newtonsoft.Json.JsonProperty("category", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Category { get => _category; set => _category = value; }

        private long? _drawnById2;

        /// <summary>Gets or sets the drawn by id2.</summary>
        [Newtonsoft.Json.JsonProperty("drawnById2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DrawnById2 { get => _drawnById2; set => _drawnById2 = value; }

        private string _drawnBy2;

        /// <summary>Gets or sets the drawn by2.</summary>
        [Newtonsoft.Json.JsonProperty("drawnBy2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DrawnBy2 { get => _drawnBy2; set => _drawnBy2 = value; }

        private long? _modeledById2;

        /// <summary>Gets or sets the modeled by id2.</summary>
        [Newtonsoft.Json.JsonProperty("modeledById2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ModeledById2 { get => _modeledById2; set => _modeledById2 = value; }

        private string _modeledBy2;

        /// <summary>Gets or sets the modeled by2.</summary>
        [Newtonsoft.Json.JsonProperty("modeledBy2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModeledBy2 { get => _modeledBy2; set => _modeledBy2 = value; }

        private long? _managedById;

        /// <summary>Gets or sets the managed by id.</summary>
        [Newtonsoft.Json.JsonProperty("managedById", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ManagedById { get => _managedById; set => _managedById = value; }

        private string _managedBy;

        /// <summary>Gets or sets the managed by.</summary>
        [Newtonsoft.Json.JsonProperty("managedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ManagedBy { get => _managedBy; set => _managedBy = value; }

        private long? _architectCheckId2;

        /// <summary>Gets or sets the architect check id2.</summary>
        [Newtonsoft.Json.JsonProperty("architectCheckId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ArchitectCheckId2 { get => _architectCheckId2; set => _architectCheckId2 = value; }

        private string _architectCheck2;

        /// <summary>Gets or sets the architect check2.</summary>
        [Newtonsoft.Json.JsonProperty("architectCheck2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ArchitectCheck2 { get => _architectCheck2; set => _architectCheck2 = value; }

        private long? _checkingId;

        /// <summary>Gets or sets the checking id.</summary>
        [Newtonsoft.Json.JsonProperty("checkingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CheckingId { get => _checkingId; set => _checkingId = value; }

        private string _checkingBy;

        /// <summary>Gets or sets the checking by.</summary>
        [Newtonsoft.Json.JsonProperty("checkingBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CheckingBy { get => _checkingBy; set => _checkingBy = value; }

        private string _userCField1;

        /// <summary>Gets or sets the user c field1.</summary>
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1 { get => _userCField1; set => _userCField1 = value; }

        private string _userCField2;

        /// <summary>Gets or sets the user c field2.</summary>
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 { get => _userCField2; set => _userCField2 = value; }

        private string _userCField3;

        /// <summary>Gets or sets the user c field3.</summary>
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 { get => _userCField3; set => _userCField3 = value; }

        private int? _userIField1;

        /// <summary>Gets or sets the user i field1.</summary>
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 { get => _userIField1; set => _userIField1 = value; }

        private int? _userIField2;

        /// <summary>Gets or sets the user i field2.</summary>
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 { get => _userIField2; set => _userIField2 = value; }

        private int? _userIField3;

        /// <summary>Gets or sets the user i field3.</summary>
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 { get => _userIField3; set => _userIField3 = value; }

        private double? _userDblField1;

        /// <summary>Gets or sets the user dbl field1.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 { get => _userDblField1; set => _userDblField1 = value; }

        private double? _userDblField2;

        /// <summary>Gets or sets the user dbl field2.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 { get => _userDblField2; set => _userDblField2 = value; }

        private double? _userDblField3;

        /// <summary>Gets or sets the user dbl field3.</summary>
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 { get => _userDblField3; set => _userDblField3 = value; }

        private bool? _userBitField1;

        /// <summary>Gets or sets the a boolean value indicating whether user bit field1.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 { get => _userBitField1; set => _userBitField1 = value; }

        private bool? _userBitField2;

        /// <summary>Gets or sets the a boolean value indicating whether user bit field2.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2 { get => _userBitField2; set => _userBitField2 = value; }

        private bool? _userBitField3;

        /// <summary>Gets or sets the a boolean value indicating whether user bit field3.</summary>
        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 { get => _userBitField3; set => _userBitField3 = value; }

        private int _isReleased;

        /// <summary>Gets or sets the released flag.</summary>
        [Newtonsoft.Json.JsonProperty("isReleased", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int IsReleased { get => _isReleased; set => _isReleased = value; }

        private DateTimeOffset? _lastModificationTime;

        /// <summary>Gets or sets the last modification time.</summary>
        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? LastModificationTime { get => _lastModificationTime; set => _lastModificationTime = value; }

        private long? _deleterUserId;

        /// <summary>Gets or sets the deleter user id.</summary>
        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId { get => _deleterUserId; set => _deleterUserId = value; }

        private string _workstationName;

        /// <summary>Gets or sets the name of the workstation.</summary>
        [Newtonsoft.Json.JsonProperty("workstationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string WorkstationName { get => _workstationName; set => _workstationName = value; }

        private DateTimeOffset? _deletionTime;

        /// <summary>Gets or sets the deletion time.</summary>
        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? DeletionTime { get => _deletionTime; set => _deletionTime = value; }

        private bool? _isDeleted;

        /// <summary>Gets or sets the a boolean value indicating whether is deleted.</summary>
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDeleted { get => _isDeleted; set => _isDeleted = value; }

        private Guid _binaryObjectId;

        /// <summary>Gets or sets the binary object id.</summary>
        [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid BinaryObjectId { get => _binaryObjectId; set => _binaryObjectId = value; }

        private string _binaryObjectDescription;

        /// <summary>Gets or sets the binary object description.</summary>
        [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription { get => _binaryObjectDescription; set => _binaryObjectDescription = value; }

        private string _sheetName;

        /// <summary>Gets or sets the name of the sheet.</summary>
        [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName { get => _sheetName; set => _sheetName = value; }

        private System.Collections.Generic.ICollection<string> _sheets;

        /// <summary>Gets or sets the sheets.</summary>
        [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets { get => _sheets; set => _sheets = value; }

        private System.Collections.Generic.ICollection<string> _headers;

        /// <summary>Gets or sets the headers.</summary>
        [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers { get => _headers; set => _headers = value; }

        private System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> _colLayout;

        /// <summary>Gets or sets the col layout.</summary>
        [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout { get => _colLayout; set => _colLayout = value; }

        private PTNAVCustomFormRowsDto _importCustomForm;

        /// <summary>Gets or sets the import custom form.</summary>
        [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm { get => _importCustomForm; set => _importCustomForm = value; }

        private string _exception;

        /// <summary>Gets or sets the exception.</summary>
        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception { get => _exception; set => _exception = value; }

        private System.Collections.Generic.ICollection<string> _importedColumns;

        /// <summary>Gets or sets the imported columns.</summary>
        [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns { get => _importedColumns; set => _importedColumns = value; }

        private long _id;

        /// <summary>Gets or sets the identifier.</summary>
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get => _id; set => _id = value; }

        private int _tenantId;

        /// <summary>Gets or sets the tenant identifier.</summary>
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId { get => _tenantId; set => _tenantId = value; }

        private long _userId;

        /// <summary>Gets or sets the user identifier.</summary>
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId { get => _userId; set => _userId = value; }

        private string _programArea;

        /// <summary>Gets or sets the program area.</summary>
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea { get => _programArea; set => _programArea = value; }

        private long _lastChanged;

        /// <summary>Gets or sets the last changed value.</summary>
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get => _lastChanged; set => _lastChanged = value; }

        private System.Collections.Generic.ICollection<string> _errors;

        /// <summary>Gets or sets the errors.</summary>
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get => _errors; set => _errors = value; }

        private Boolean _isPTSqlError;

        /// <summary>Gets or sets a value indicating whether this instance is pt SQL error.</summary>
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Boolean IsPTSqlError { get => _isPTSqlError; set => _isPTSqlError = value; }

    }

}
