using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using DravoVia.API;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data.Common;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	public class PTImportQCCheckTemplateDto
    {

        private string _name;

        private string _description;

        private string _jobNo;

        private System.Nullable<long> _jobId;

        private System.Nullable<long> _masterProductId;

        private string _masterProductCode;

        private System.Nullable<long> _jobProductId;

        private string _jobProductCode;

        private long _qcStageId;

        private string _qcStage;

        private long _qcCheckTypeId;

        private string _qcCkType;

        private string _comment;

        private string _defaultValue;

        private bool _active;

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
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name 
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description 
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobNo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNo 
        {
            get
            {
                return this._jobNo;
            }
            set
            {
                this._jobNo = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> JobId 
        {
            get
            {
                return this._jobId;
            }
            set
            {
                this._jobId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("masterProductId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> MasterProductId 
        {
            get
            {
                return this._masterProductId;
            }
            set
            {
                this._masterProductId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("masterProductCode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MasterProductCode 
        {
            get
            {
                return this._masterProductCode;
            }
            set
            {
                this._masterProductCode = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<long> JobProductId 
        {
            get
            {
                return this._jobProductId;
            }
            set
            {
                this._jobProductId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("jobProductCode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobProductCode 
        {
            get
            {
                return this._jobProductCode;
            }
            set
            {
                this._jobProductCode = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcStageId 
        {
            get
            {
                return this._qcStageId;
            }
            set
            {
                this._qcStageId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcStage", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcStage 
        {
            get
            {
                return this._qcStage;
            }
            set
            {
                this._qcStage = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcCheckTypeId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long QcCheckTypeId 
        {
            get
            {
                return this._qcCheckTypeId;
            }
            set
            {
                this._qcCheckTypeId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("qcCkType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string QcCkType 
        {
            get
            {
                return this._qcCkType;
            }
            set
            {
                this._qcCkType = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comment 
        {
            get
            {
                return this._comment;
            }
            set
            {
                this._comment = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("defaultValue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DefaultValue 
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                this._defaultValue = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("active", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Active 
        {
            get
            {
                return this._active;
            }
            set
            {
                this._active = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid BinaryObjectId 
        {
            get
            {
                return this._binaryObjectId;
            }
            set
            {
                this._binaryObjectId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("binaryObjectDescription", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BinaryObjectDescription 
        {
            get
            {
                return this._binaryObjectDescription;
            }
            set
            {
                this._binaryObjectDescription = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheetName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SheetName 
        {
            get
            {
                return this._sheetName;
            }
            set
            {
                this._sheetName = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("sheets", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Sheets 
        {
            get
            {
                return this._sheets;
            }
            set
            {
                this._sheets = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("headers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Headers 
        {
            get
            {
                return this._headers;
            }
            set
            {
                this._headers = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("colLayout", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTGetPTNAVFormResourceSecurityUserDto> ColLayout 
        {
            get
            {
                return this._colLayout;
            }
            set
            {
                this._colLayout = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("importCustomForm", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTNAVCustomFormRowsDto ImportCustomForm 
        {
            get
            {
                return this._importCustomForm;
            }
            set
            {
                this._importCustomForm = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("exception", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Exception 
        {
            get
            {
                return this._exception;
            }
            set
            {
                this._exception = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("importedColumns", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ImportedColumns 
        {
            get
            {
                return this._importedColumns;
            }
            set
            {
                this._importedColumns = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id 
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId 
        {
            get
            {
                return this._tenantId;
            }
            set
            {
                this._tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId 
        {
            get
            {
                return this._userId;
            }
            set
            {
                this._userId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea 
        {
            get
            {
                return this._programArea;
            }
            set
            {
                this._programArea = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged 
        {
            get
            {
                return this._lastChanged;
            }
            set
            {
                this._lastChanged = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("errors", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors 
        {
            get
            {
                return this._errors;
            }
            set
            {
                this._errors = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isPTSqlError", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPTSqlError 
        {
            get
            {
                return this._isPTSqlError;
            }
            set
            {
                this._isPTSqlError = value;
            }
        }
        
    }
}
