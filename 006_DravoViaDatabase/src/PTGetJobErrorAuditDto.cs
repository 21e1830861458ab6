using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database

{
#pragma warning disable // Disable all warnings
    /// <summary>
    /// A class representing job error audits.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetJobErrorAuditDto
    {
        private long? _jobErrorAuditId;
        private string _auditType;
        private string _persistentName;
        private string _columnChanged;
        private System.DateTimeOffset _auditTime;
        private string _value;
        private System.DateTimeOffset? _valueDateTime;
        private string _updatedValue;
        private System.DateTimeOffset? _updatedValueDateTime;
        private string _updatedValue2;
        private System.DateTimeOffset? _updatedValue2DateTime;
        private string _updatedValue3;
        private System.DateTimeOffset? _updatedValue3DateTime;
        private string _comment;
        private string _userName;
        private string _programArea;
        private long? _lastChangedTimestamp;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        [JsonProperty("jobErrorAuditId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? JobErrorAuditId
        {
            get
            {
                return _jobErrorAuditId;
            }

            set
            {
                _jobErrorAuditId = value;
            }
        }

        [JsonProperty("auditType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AuditType
        {
            get
            {
                return _auditType;
            }

            set
            {
                _auditType = value;
            }
        }

        [JsonProperty("persistentName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersistentName
        {
            get
            {
                return _persistentName;
            }

            set
            {
                _persistentName = value;
            }
        }

        [JsonProperty("columnChanged", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnChanged
        {
            get
            {
                return _columnChanged;
            }

            set
            {
                _columnChanged = value;
            }
        }

        [JsonProperty("auditTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime
        {
            get
            {
                return _auditTime;
            }

            set
            {
                _auditTime = value;
            }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        [JsonProperty("valueDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ValueDateTime
        {
            get
            {
                return _valueDateTime;
            }

            set
            {
                _valueDateTime = value;
            }
        }

        [JsonProperty("updatedValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue
        {
            get
            {
                return _updatedValue;
            }

            set
            {
                _updatedValue = value;
            }
        }

        [JsonProperty("updatedValueDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValueDateTime
        {
            get
            {
                return _updatedValueDateTime;
            }

            set
            {
                _updatedValueDateTime = value;
            }
        }

        [JsonProperty("updatedValue2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue2
        {
            get
            {
                return _updatedValue2;
            }

            set
            {
                _updatedValue2 = value;
            }
        }

        [JsonProperty("updatedValue2DateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue2DateTime
        {
            get
            {
                return _updatedValue2DateTime;
            }

            set
            {
                _updatedValue2DateTime = value;
            }
        }

        [JsonProperty("updatedValue3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue3
        {
            get
            {
                return _updatedValue3;
            }

            set
            {
                _updatedValue3 = value;
            }
        }

        [JsonProperty("updatedValue3DateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue3DateTime
        {
            get
            {
                return _updatedValue3DateTime;
            }

            set
            {
                _updatedValue3DateTime = value;
            }
        }

        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment
        {
            get
            {
                return _comment;
            }

            set
            {
                _comment = value;
            }
        }

        [JsonProperty("userName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserName
        {
            get
            {
                return _userName;
            }

            set
            {
                _userName = value;
            }
        }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("lastChangedTimestamp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastChangedTimestamp
        {
            get
            {
                return _lastChangedTimestamp;
            }

            set
            {
                _lastChangedTimestamp = value;
            }
        }

        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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
    }
}
