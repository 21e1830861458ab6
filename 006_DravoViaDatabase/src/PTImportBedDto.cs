#pragma warning disable 1591

namespace DravoVia.Database
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportBedDto
    {
        private string _bedNo;
        private string _description;
        private string _formLen;
        private string _bedLen;
        private string _bedWdth;
        private string _bedHeight;
        private bool _precast;
        private string _strandlen;
        private string _headerSpacing;
        private string _pourableWidth;
        private string _comment;
        private long _plantId;
        private string _plant;
        private long? _supervisorId;
        private string _supervisor;
        private long? _supervisor2Id;
        private string _supervisor2;
        private long? _foremanId;
        private string _foreman;
        private long? _foreman2Id;
        private string _foreman2;
        private long? _bedTypeId;
        private string _bedType;
        private int _sortOrder;
        private double? _pourOrder;
        private string _planPourTime;
        private string _oldBedNo;
        private string _plantArea;
        private long? _bedLocationId;
        private string _bedLocation;
        private double _latitude;
        private double _longitude;
        private bool _active;
        private string _userCField1;
        private string _userCField2;
        private string _userCField3;
        private int? _userIField1;
        private int? _userIField2;
        private int? _userIField3;
        private double? _userDblField1;
        private double? _userDblField2;
        private double? _userDblField3;
        private System.DateTimeOffset? _creationTime;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _deleterUserId;
        private System.DateTimeOffset? _deletionTime;
        private bool? _isDeleted;
        private System.Guid _binaryObjectId;
        private string _binaryObjectDescription;
        private string _sheetName;
        private System.Collections.Generic.ICollection<string> _sheets;
        private System.Collections.Generic.ICollection<string> _headers;
        private System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> _colLayout;
        private PTNAVCustomFormRowsDto _importCustomForm;
        private string _exception;
        private System.Collections.Generic.ICollection<string> _importedColumns;
        private long _id;
        private int _tenantId;
        private long _userId;
        private string _programArea;
        private long _lastChanged;
        private System.Collections.Generic.ICollection<string> _errors;
        private bool _isPTSqlError;

        [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedNo
        {
            get { return _bedNo; }

            set { _bedNo = value; }
        }

        [Newtonsoft.Json.JsonProperty("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description
        {
            get { return _description; }

            set { _description = value; }
        }

        [Newtonsoft.Json.JsonProperty("formLen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FormLen
        {
            get { return _formLen; }

            set { _formLen = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedLen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedLen
        {
            get { return _bedLen; }

            set { _bedLen = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedWdth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedWdth
        {
            get { return _bedWdth; }

            set { _bedWdth = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedHeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedHeight
        {
            get { return _bedHeight; }

            set { _bedHeight = value; }
        }

        [Newtonsoft.Json.JsonProperty("precast", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Precast
        {
            get { return _precast; }

            set { _precast = value; }
        }

        [Newtonsoft.Json.JsonProperty("strandlen", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Strandlen
        {
            get { return _strandlen; }

            set { _strandlen = value; }
        }

        [Newtonsoft.Json.JsonProperty("headerSpacing", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string HeaderSpacing
        {
            get { return _headerSpacing; }

            set { _headerSpacing = value; }
        }

        [Newtonsoft.Json.JsonProperty("pourableWidth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourableWidth
        {
            get { return _pourableWidth; }

            set { _pourableWidth = value; }
        }

        [Newtonsoft.Json.JsonProperty("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }

            set { _comment = value; }
        }

        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId
        {
            get { return _plantId; }

            set { _plantId = value; }
        }

        [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Plant
        {
            get { return _plant; }

            set { _plant = value; }
        }

        [Newtonsoft.Json.JsonProperty("supervisorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SupervisorId
        {
            get { return _supervisorId; }

            set { _supervisorId = value; }
        }

        [Newtonsoft.Json.JsonProperty("supervisor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Supervisor
        {
            get { return _supervisor; }

            set { _supervisor = value; }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Supervisor2Id
        {
            get { return _supervisor2Id; }

            set { _supervisor2Id = value; }
        }

        [Newtonsoft.Json.JsonProperty("supervisor2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Supervisor2
        {
            get { return _supervisor2; }

            set { _supervisor2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("foremanId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ForemanId
        {
            get { return _foremanId; }

            set { _foremanId = value; }
        }

        [Newtonsoft.Json.JsonProperty("foreman", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Foreman
        {
            get { return _foreman; }

            set { _foreman = value; }
        }

        [Newtonsoft.Json.JsonProperty("foreman2Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Foreman2Id
        {
            get { return _foreman2Id; }

            set { _foreman2Id = value; }
        }

        [Newtonsoft.Json.JsonProperty("foreman2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Foreman2
        {
            get { return _foreman2; }

            set { _foreman2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BedTypeId
        {
            get { return _bedTypeId; }

            set { _bedTypeId = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedType
        {
            get { return _bedType; }

            set { _bedType = value; }
        }

        [Newtonsoft.Json.JsonProperty("sortOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SortOrder
        {
            get { return _sortOrder; }

            set { _sortOrder = value; }
        }

        [Newtonsoft.Json.JsonProperty("pourOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? PourOrder
        {
            get { return _pourOrder; }

            set { _pourOrder = value; }
        }

        [Newtonsoft.Json.JsonProperty("planPourTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlanPourTime
        {
            get { return _planPourTime; }

            set { _planPourTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("oldBedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OldBedNo
        {
            get { return _oldBedNo; }

            set { _oldBedNo = value; }
        }

        [Newtonsoft.Json.JsonProperty("plantArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlantArea
        {
            get { return _plantArea; }

            set { _plantArea = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BedLocationId
        {
            get { return _bedLocationId; }

            set { _bedLocationId = value; }
        }

        [Newtonsoft.Json.JsonProperty("bedLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BedLocation
        {
            get { return _bedLocation; }

            set { _bedLocation = value; }
        }

        [Newtonsoft.Json.JsonProperty("latitude", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Latitude
        {
            get { return _latitude; }

            set { _latitude = value; }
        }

        [Newtonsoft.Json.JsonProperty("longitude", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Longitude
        {
            get { return _longitude; }

            set { _longitude = value; }
        }

        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active
        {
            get { return _active; }

            set { _active = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1
        {
            get { return _userCField1; }

            set { _userCField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2
        {
            get { return _userCField2; }

            set { _userCField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3
        {
            get { return _userCField3; }

            set { _userCField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1
        {
            get { return _userIField1; }

            set { _userIField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2
        {
            get { return _userIField2; }

            set { _userIField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3
        {
            get { return _userIField3; }

            set { _userIField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1
        {
            get { return _userDblField1; }

            set { _userDblField1 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2
        {
            get { return _userDblField2; }

            set { _userDblField2 = value; }
        }

        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3
        {
            get { return _userDblField3; }

            set { _userDblField3 = value; }
        }

        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreationTime
        {
            get { return _creationTime; }

            set { _creationTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime
        {
            get { return _lastModificationTime; }

            set { _lastModificationTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId
        {
            get { return _deleterUserId; }

            set { _deleterUserId = value; }
        }

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime
        {
            get { return _deletionTime; }

            set { _deletionTime = value; }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDeleted
        {
            get { return _isDeleted; }

            set { _isDeleted = value; }
        }

        [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId
        {
            get { return _binaryObjectId; }

            set { _binaryObjectId = value; }
        }

        [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription
        {
            get { return _binaryObjectDescription; }

            set { _binaryObjectDescription = value; }
        }

        [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName
        {
            get { return _sheetName; }

            set { _sheetName = value; }
        }

        [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets
        {
            get { return _sheets; }

            set { _sheets = value; }
        }

        [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers
        {
            get { return _headers; }

            set { _headers = value; }
        }

        [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout
        {
            get { return _colLayout; }

            set { _colLayout = value; }
        }

        [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm
        {
            get { return _importCustomForm; }

            set { _importCustomForm = value; }
        }

        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception
        {
            get { return _exception; }

            set { _exception = value; }
        }

        [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns
        {
            get { return _importedColumns; }

            set { _importedColumns = value; }
        }

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }

            set { _id = value; }
        }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }

            set { _tenantId = value; }
        }

        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }

            set { _userId = value; }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }

            set { _programArea = value; }
        }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }

            set { _lastChanged = value; }
        }

        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }

            set { _errors = value; }
        }

        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }

            set { _isPTSqlError = value; }
        }
    }
}

#pragma warning restore 1591
