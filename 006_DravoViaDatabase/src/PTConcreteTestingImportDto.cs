namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTConcreteTestingImportDto
    {
        private string _tenantName;
    
        private string? _importMsg;
    
        private long? _concreteTestingId;

        private long? _concreteTestingPourDetailId;
    
        private string? _plant;
    
        private long? _plantId;
    
        private System.DateTimeOffset? _castDateTime;
    
        private string? _mixCode;
    
        private string? _batchTicket;
    
        private double? _loadSize;
    
        private double? _actualLoadWeight;
    
        private string? _jobNo;
    
        private string? _bedNo;
    
        private string? _prodCode;
    
        private System.DateTimeOffset? _planDate;
    
        private string? _wo;
    
        private long? _pourId;
    
        private double _releaseRequiredStrength;
    
        private double _finalRequiredStrength;
    
        private int _numReleaseTests;
    
        private int _numFinalTests;
    
        private string? _spreadSheetName;
    
        private string? _spreadSheetSheetName;
    
        private int _spreadSheetRow;
    
        private bool _isValid;
    
        private bool _isImported;
    
        private string? _importSource;
    
        private bool _isSelected;
    
        private System.DateTimeOffset _creationTime;
    
        private string? _creationTimeStr;
    
        private long? _creatorUserId;
    
        private string? _creatorUserName;
    
        private System.DateTimeOffset? _lastModificationTime;
    
        private string? _lastModificationTimeStr;
    
        private long? _lastModifierUserId;
    
        private string? _lastModifierUserName;
    
        private bool _isDeleted;
    
        private long? _deleterUserId;
    
        private System.DateTimeOffset? _deletionTime;
    
        private System.Guid _binaryObjectId;
    
        private string? _binaryObjectDescription;
    
        private string? _sheetName;
    
        private System.Collections.Generic.ICollection<string?>? _sheets;
    
        private System.Collections.Generic.ICollection<string?>? _headers;
    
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
        
            [Newtonsoft.Json.JsonProperty("tenantName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string TenantName
            {
                get
                {
                    return _tenantName;
                }

                set
                {
                    _tenantName = value;
                }
            }
        
            [Newtonsoft.Json.JsonProperty("importMsg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? ImportMsg
            {
                get
                {
                    return _importMsg;
                }

                set
                {
                    _importMsg = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("concreteTestingId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? ConcreteTestingId
            {
                get
                {
                    return _concreteTestingId;
                }

                set
                {
                    _concreteTestingId = value;
                }
            }

            [Newtonsoft.Json.JsonProperty("concreteTestingPourDetailId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? ConcreteTestingPourDetailId
            {
                get
                {
                    return _concreteTestingPourDetailId;
                }

                set
                {
                    _concreteTestingPourDetailId = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? Plant
            {
                get
                {
                    return _plant;
                }

                set
                {
                    _plant = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? PlantId
            {
                get
                {
                    return _plantId;
                }

                set
                {
                    _plantId = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("castDateTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.DateTimeOffset? CastDateTime
            {
                get
                {
                    return _castDateTime;
                }

                set
                {
                    _castDateTime = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("mixCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? MixCode
            {
                get
                {
                    return _mixCode;
                }

                set
                {
                    _mixCode = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("batchTicket", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? BatchTicket
            {
                get
                {
                    return _batchTicket;
                }

                set
                {
                    _batchTicket = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("loadSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public double? LoadSize
            {
                get
                {
                    return _loadSize;
                }

                set
                {
                    _loadSize = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("actualLoadWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public double? ActualLoadWeight
            {
                get
                {
                    return _actualLoadWeight;
                }

                set
                {
                    _actualLoadWeight = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("jobNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? JobNo
            {
                get
                {
                    return _jobNo;
                }

                set
                {
                    _jobNo = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("bedNo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? BedNo
            {
                get
                {
                    return _bedNo;
                }

                set
                {
                    _bedNo = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("prodCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? ProdCode
            {
                get
                {
                    return _prodCode;
                }

                set
                {
                    _prodCode = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("planDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.DateTimeOffset? PlanDate
            {
                get
                {
                    return _planDate;
                }

                set
                {
                    _planDate = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("wo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? Wo
            {
                get
                {
                    return _wo;
                }

                set
                {
                    _wo = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("pourId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? PourId
            {
                get
                {
                    return _pourId;
                }

                set
                {
                    _pourId = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("releaseRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public double ReleaseRequiredStrength
            {
                get
                {
                    return _releaseRequiredStrength;
                }

                set
                {
                    _releaseRequiredStrength = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("finalRequiredStrength", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public double FinalRequiredStrength
            {
                get
                {
                    return _finalRequiredStrength;
                }

                set
                {
                    _finalRequiredStrength = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("numReleaseTests", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public int NumReleaseTests
            {
                get
                {
                    return _numReleaseTests;
                }

                set
                {
                    _numReleaseTests = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("numFinalTests", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public int NumFinalTests
            {
                get
                {
                    return _numFinalTests;
                }

                set
                {
                    _numFinalTests = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("spreadSheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? SpreadSheetName
            {
                get
                {
                    return _spreadSheetName;
                }

                set
                {
                    _spreadSheetName = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("spreadSheetSheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? SpreadSheetSheetName
            {
                get
                {
                    return _spreadSheetSheetName;
                }

                set
                {
                    _spreadSheetSheetName = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("spreadSheetRow", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public int SpreadSheetRow
            {
                get
                {
                    return _spreadSheetRow;
                }

                set
                {
                    _spreadSheetRow = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("isValid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public bool IsValid
            {
                get
                {
                    return _isValid;
                }

                set
                {
                    _isValid = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("isImported", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public bool IsImported
            {
                get
                {
                    return _isImported;
                }

                set
                {
                    _isImported = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("importSource", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? ImportSource
            {
                get
                {
                    return _importSource;
                }

                set
                {
                    _importSource = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("isSelected", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public bool IsSelected
            {
                get
                {
                    return _isSelected;
                }

                set
                {
                    _isSelected = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.DateTimeOffset CreationTime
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
            
            [Newtonsoft.Json.JsonProperty("creationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? CreationTimeStr
            {
                get
                {
                    return _creationTimeStr;
                }

                set
                {
                    _creationTimeStr = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? CreatorUserId
            {
                get
                {
                    return _creatorUserId;
                }

                set
                {
                    _creatorUserId = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("creatorUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? CreatorUserName
            {
                get
                {
                    return _creatorUserName;
                }

                set
                {
                    _creatorUserName = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.DateTimeOffset? LastModificationTime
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
            
            [Newtonsoft.Json.JsonProperty("lastModificationTimeStr", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? LastModificationTimeStr
            {
                get
                {
                    return _lastModificationTimeStr;
                }

                set
                {
                    _lastModificationTimeStr = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? LastModifierUserId
            {
                get
                {
                    return _lastModifierUserId;
                }

                set
                {
                    _lastModifierUserId = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("lastModifierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? LastModifierUserName
            {
                get
                {
                    return _lastModifierUserName;
                }

                set
                {
                    _lastModifierUserName = value;
                }
            }
            
            [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public bool IsDeleted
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
            
            [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public long? DeleterUserId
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
            
            [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.DateTimeOffset? DeletionTime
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
            
            [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
            
            [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? BinaryObjectDescription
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
            
            [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? SheetName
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
            
            [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.Collections.Generic.ICollection<string?>? Sheets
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
            
            [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.Collections.Generic.ICollection<string?>? Headers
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
            
            [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto>? ColLayout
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
            
            [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
            
            [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? Exception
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

            [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.Collections.Generic.ICollection<string>? ImportedColumns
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

            [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
            
            [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
            
            [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
            
            [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string? ProgramArea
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

            [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

            [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public System.Collections.Generic.ICollection<string>? Errors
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

            [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
