using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    #pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
    #pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
    #pragma warning disable 162 // Disable "CS0162: Unreachable code"
    #pragma warning disable 618 // Disable "CS0612: APIs which are obsoleted"
    #pragma warning disable 1591 // Disable "CS1591 Missing XML doc comments."
    #pragma warning disable 8073
    #pragma warning disable 3016
    #pragma warning disable 8603

    /// <summary>
    /// Trailer import information
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTImportTrailerDto 
    {
        private string _number;
        private long _typeId;
        private string _type;
        private long _plantId;
        private string _plant;
        private string _licenseTag1;
        private string _licenseTag2;
        private string _licenseTag3;
        private string _vin;
        private string _tireSize;
        private long? _locationId;
        private string _location;
        private long _stateId;
        private string _state;
        private long? _equipmentId;
        private string _equipment;
        private long? _ownerId;
        private string _owner;
        private System.DateTimeOffset _lastTransactionTime;
        private System.DateTimeOffset? _computedArrivalTime;
        private int? _elapsedTime;
        private bool _active;
        private string _userCField1;
        private string _userCField2;
        private string _userCField3;
        private string _userCField4;
        private string _userCField5;
        private string _userCField6;
        private string _userCField7;
        private string _userCField8;
        private string _userCField9;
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
        private long? _deleterUserId;
        private System.DateTimeOffset _creationTime;
        private System.DateTimeOffset? _lastModificationTime;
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
        
        /// <summary>
        /// Trailer number from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Number 
        {
            get { return _number; }
            set 
            {
                _number = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("typeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TypeId 
        {
            get { return _typeId; }
            set 
            {
                _typeId = value;
            }
        }
        
        
        
        /// <summary>
        /// Trailer type name from BL
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Type 
        {
            get { return _type; }
            set 
            {
                _type = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("plantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long PlantId 
        {
            get { return _plantId; }
            set 
            {
                _plantId = value;
            }
        }
        
        
        
        /// <summary>
        /// Plant BL name
        /// </summary>
        [Newtonsoft.Json.JsonProperty("plant", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Plant 
        {
            get { return _plant; }
            set 
            {
                _plant = value;
            }
        }
        
        
        /// <summary>
        /// License tag 1 from excel sheet
        /// </summary>
        public string LicenseTag1 
        {
            get { return _licenseTag1; }
            set 
            {
                _licenseTag1 = value;
            }
        }
        
        
        /// <summary>
        /// License tag 2 from excel sheet
        /// </summary>
        public string LicenseTag2 
        {
            get { return _licenseTag2; }
            set 
            {
                _licenseTag2 = value;
            }
        }
        
        
        /// <summary>
        /// License tag 3 from excel sheet
        /// </summary>
        public string LicenseTag3 
        {
            get { return _licenseTag3; }
            set 
            {
                _licenseTag3 = value;
            }
        }
        
        
        /// <summary>
        /// Vehicle identification number from excel sheet
        /// </summary>
        public string Vin 
        {
            get { return _vin; }
            set 
            {
                _vin = value;
            }
        }
        
        
        /// <summary>
        /// Tire size from excel sheet
        /// </summary>
        public string TireSize 
        {
            get { return _tireSize; }
            set 
            {
                _tireSize = value;
            }
        }
        
        
        /// <summary>
        /// Location BL ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LocationId 
        {
            get { return _locationId; }
            set 
            {
                _locationId = value;
            }
        }
        
        
        /// <summary>
        /// Location BL name
        /// </summary>
        [Newtonsoft.Json.JsonProperty("location", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Location 
        {
            get { return _location; }
            set 
            {
                _location = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("stateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long StateId 
        {
            get { return _stateId; }
            set 
            {
                _stateId = value;
            }
        }
        
        
        
        /// <summary>
        /// Trailer state name from BL
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string State 
        {
            get { return _state; }
            set 
            {
                _state = value;
            }
        }
        
        
        /// <summary>
        /// Trailer equipment ID from BL
        /// </summary>
        public long? EquipmentId 
        {
            get { return _equipmentId; }
            set 
            {
                _equipmentId = value;
            }
        }
        
        
        /// <summary>
        /// Trailer equipment name from BL
        /// </summary>
        public string Equipment 
        {
            get { return _equipment; }
            set 
            {
                _equipment = value;
            }
        }
        
        
        /// <summary>
        /// Owner BL ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ownerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? OwnerId 
        {
            get { return _ownerId; }
            set 
            {
                _ownerId = value;
            }
        }
        
        
        /// <summary>
        /// Owner BL code
        /// </summary>
        [Newtonsoft.Json.JsonProperty("owner", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Owner 
        {
            get { return _owner; }
            set 
            {
                _owner = value;
            }
        }
        
        
        
        /// <summary>
        /// Trailer timestamp from BL
        /// </summary>
        public System.DateTimeOffset LastTransactionTime 
        {
            get { return _lastTransactionTime; }
            set 
            {
                _lastTransactionTime = value;
            }
        }
        
        
        /// <summary>
        /// Detected trailer arrival time from BL
        /// </summary>
        public System.DateTimeOffset? ComputedArrivalTime 
        {
            get { return _computedArrivalTime; }
            set 
            {
                _computedArrivalTime = value;
            }
        }
        
        
        /// <summary>
        /// Trailer elapsed time from BL
        /// </summary>
        public int? ElapsedTime 
        {
            get { return _elapsedTime; }
            set 
            {
                _elapsedTime = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("active", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active 
        {
            get { return _active; }
            set 
            {
                _active = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 1 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField1 
        {
            get { return _userCField1; }
            set 
            {
                _userCField1 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 2 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField2 
        {
            get { return _userCField2; }
            set 
            {
                _userCField2 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 3 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField3 
        {
            get { return _userCField3; }
            set 
            {
                _userCField3 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 4 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField4 
        {
            get { return _userCField4; }
            set 
            {
                _userCField4 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 5 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField5 
        {
            get { return _userCField5; }
            set 
            {
                _userCField5 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 6 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField6 
        {
            get { return _userCField6; }
            set 
            {
                _userCField6 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 7 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField7", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField7 
        {
            get { return _userCField7; }
            set 
            {
                _userCField7 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 8 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField8", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField8 
        {
            get { return _userCField8; }
            set 
            {
                _userCField8 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user custom field value 9 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userCField9", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserCField9 
        {
            get { return _userCField9; }
            set 
            {
                _userCField9 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user integer field value 1 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField1 
        {
            get { return _userIField1; }
            set 
            {
                _userIField1 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user integer field value 2 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField2 
        {
            get { return _userIField2; }
            set 
            {
                _userIField2 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user integer field value 3 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField3 
        {
            get { return _userIField3; }
            set 
            {
                _userIField3 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user integer field value 4 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField4 
        {
            get { return _userIField4; }
            set 
            {
                _userIField4 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user integer field value 5 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userIField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserIField5 
        {
            get { return _userIField5; }
            set 
            {
                _userIField5 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user decimal field value 1 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField1 
        {
            get { return _userDblField1; }
            set 
            {
                _userDblField1 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user decimal field value 2 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField2 
        {
            get { return _userDblField2; }
            set 
            {
                _userDblField2 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user decimal field value 3 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField3 
        {
            get { return _userDblField3; }
            set 
            {
                _userDblField3 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user decimal field value 4 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField4 
        {
            get { return _userDblField4; }
            set 
            {
                _userDblField4 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user decimal field value 5 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userDblField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? UserDblField5 
        {
            get { return _userDblField5; }
            set 
            {
                _userDblField5 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user bool field value 1 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField1 
        {
            get { return _userBitField1; }
            set 
            {
                _userBitField1 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user bool field value 2 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField2 
        {
            get { return _userBitField2; }
            set 
            {
                _userBitField2 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user bool field value 3 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField3 
        {
            get { return _userBitField3; }
            set 
            {
                _userBitField3 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user bool field value 4 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField4 
        {
            get { return _userBitField4; }
            set 
            {
                _userBitField4 = value;
            }
        }
        
        
        /// <summary>
        /// Detected user bool field value 5 from excel sheet
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userBitField5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UserBitField5 
        {
            get { return _userBitField5; }
            set 
            {
                _userBitField5 = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("deleterUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeleterUserId 
        {
            get { return _deleterUserId; }
            set 
            {
                _deleterUserId = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset CreationTime 
        {
            get { return _creationTime; }
            set 
            {
                _creationTime = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("lastModificationTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastModificationTime 
        {
            get { return _lastModificationTime; }
            set 
            {
                _lastModificationTime = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime 
        {
            get { return _deletionTime; }
            set 
            {
                _deletionTime = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDeleted 
        {
            get { return _isDeleted; }
            set 
            {
                _isDeleted = value;
            }
        }
        
        
        /// <summary>
        /// Excel document identifier
        /// </summary>
        [Newtonsoft.Json.JsonProperty("binaryObjectId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId 
        {
            get { return _binaryObjectId; }
            set 
            {
                _binaryObjectId = value;
            }
        }
        
        
        /// <summary>
        /// Optional import comment
        /// </summary>
        [Newtonsoft.Json.JsonProperty("binaryObjectDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription 
        {
            get { return _binaryObjectDescription; }
            set 
            {
                _binaryObjectDescription = value;
            }
        }
        
        
        /// <summary>
        /// W/H sheet during import was identified as
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sheetName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName 
        {
            get { return _sheetName; }
            set 
            {
                _sheetName = value;
            }
        }
        
        
        /// <summary>
        /// W/H sheets
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sheets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets 
        {
            get { return _sheets; }
            set 
            {
                _sheets = value;
            }
        }
        
        
        /// <summary>
        /// W/H sheet headers
        /// </summary>
        [Newtonsoft.Json.JsonProperty("headers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers 
        {
            get { return _headers; }
            set 
            {
                _headers = value;
            }
        }
        
        
        /// <summary>
        /// Standard fields mapping
        /// </summary>
        [Newtonsoft.Json.JsonProperty("colLayout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout 
        {
            get { return _colLayout; }
            set 
            {
                _colLayout = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("importCustomForm", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm 
        {
            get { return _importCustomForm; }
            set 
            {
                _importCustomForm = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception 
        {
            get { return _exception; }
            set 
            {
                _exception = value;
            }
        }
        
        
        /// <summary>
        /// Detected columns
        /// </summary>
        [Newtonsoft.Json.JsonProperty("importedColumns", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns 
        {
            get { return _importedColumns; }
            set 
            {
                _importedColumns = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id 
        {
            get { return _id; }
            set 
            {
                _id = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId 
        {
            get { return _tenantId; }
            set 
            {
                _tenantId = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId 
        {
            get { return _userId; }
            set 
            {
                _userId = value;
            }
        }
        
        
        /// <summary>
        /// Program area
        /// </summary>
        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea 
        {
            get { return _programArea; }
            set 
            {
                _programArea = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged 
        {
            get { return _lastChanged; }
            set 
            {
                _lastChanged = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("errors", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors 
        {
            get { return _errors; }
            set 
            {
                _errors = value;
            }
        }
        
        
        [Newtonsoft.Json.JsonProperty("isPTSqlError", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError 
        {
            get { return _isPTSqlError; }
            set 
            {
                _isPTSqlError = value;
            }
        }
    }
}
