namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportNonWorkingDayCalendarDto
    {

        private string _name;
        private string _description;
        private long _departmentId;
        private string _department;
        private System.Nullable<System.DateTimeOffset> _creationTime;
        private System.Nullable<System.DateTimeOffset> _lastModificationTime;
        private System.Nullable<bool> _isDeleted;
        private System.Nullable<long> _deleterUserId;
        private System.Nullable<System.DateTimeOffset> _deletionTime;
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

        [Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("departmentId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long DepartmentId
        {
            get
            {
                return _departmentId;
            }

            set
            {
                _departmentId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("department", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Department
        {
            get
            {
                return _department;
            }

            set
            {
                _department = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("creationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> CreationTime
        {
            get
            {
                return _creationTime;
            }

            set
            {
                _creationTime = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> LastModificationTime
        {
            get
            {
                return _lastModificationTime;
            }

            set
            {
                _lastModificationTime = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsDeleted
        {
            get
            {
                return _isDeleted;
            }

            set
            {
                _isDeleted = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> DeleterUserId
        {
            get
            {
                return _deleterUserId;
            }

            set
            {
                _deleterUserId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> DeletionTime
        {
            get
            {
                return _deletionTime;
            }

            set
            {
                _deletionTime = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId
        {
            get
            {
                return _binaryObjectId;
            }

            set
            {
                _binaryObjectId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription
        {
            get
            {
                return _binaryObjectDescription;
            }

            set
            {
                _binaryObjectDescription = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName
        {
            get
            {
                return _sheetName;
            }

            set
            {
                _sheetName = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets
        {
            get
            {
                return _sheets;
            }

            set
            {
                _sheets = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers
        {
            get
            {
                return _headers;
            }

            set
            {
                _headers = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout
        {
            get
            {
                return _colLayout;
            }

            set
            {
                _colLayout = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm
        {
            get
            {
                return _importCustomForm;
            }

            set
            {
                _importCustomForm = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception
        {
            get
            {
                return _exception;
            }

            set
            {
                _exception = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns
        {
            get
            {
                return _importedColumns;
            }

            set
            {
                _importedColumns = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId
        {
            get
            {
                return _tenantId;
            }

            set
            {
                _tenantId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get
            {
                return _userId;
            }

            set
            {
                _userId = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get
            {
                return _programArea;
            }

            set
            {
                _programArea = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged
        {
            get
            {
                return _lastChanged;
            }

            set
            {
                _lastChanged = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get
            {
                return _errors;
            }

            set
            {
                _errors = value;
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get
            {
                return _isPTSqlError;
            }

            set
            {
                _isPTSqlError = value;
            }
        }
    }
}
