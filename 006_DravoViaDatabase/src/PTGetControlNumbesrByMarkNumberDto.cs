using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
#pragma warning disable // Disable all warnings
    /// <summary>
    /// A class representing control numbers.
    /// </summary>

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetControlNumbesrByMarkNumberDto
    {
        private long _pieceId;
        private string _controlNumber;
        private System.DateTimeOffset _creationTime;
        private long? _creatorUserId;
        private string _creatorUserName;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _lastModifierUserId;
        private string _lastModifierUserName;
        private long? _deleterUserId;
        private string _deleterUserName;
        private System.DateTimeOffset? _deletionTime;
        private long _createEditUserId;
        private string _programArea;
        private ICollection<string> _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;

        [JsonProperty("pieceId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PieceId
        {
            get
            {
                return _pieceId;
            }

            set
            {
                _pieceId = value;
            }
        }

        [JsonProperty("controlNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]

        public string ControlNumber
        {
            get
            {
                return _controlNumber;
            }

            set
            {
                _controlNumber = value;
            }
        }

        [JsonProperty("creationTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("creatorUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("creatorUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatorUserName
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

        [JsonProperty("lastModificationTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]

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

        [JsonProperty("lastModifierUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]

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

        [JsonProperty("lastModifierUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastModifierUserName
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

        [JsonProperty("deleterUserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("deleterUserName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeleterUserName
        {
            get
            {
                return _deleterUserName;
            }

            set
            {
                _deleterUserName = value;
            }
        }

        [JsonProperty("deletionTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("createEditUserId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long CreateEditUserId
        {
            get
            {
                return _createEditUserId;
            }

            set
            {
                _createEditUserId = value;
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

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors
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

        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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
