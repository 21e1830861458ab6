namespace DravoVia.Database
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateEditDeletePTNAVFormTabInput
    {
        private System.Collections.Generic.ICollection<PTCreateOrEditPTNAVFormTabInput> _tabsToCreateEdit;
        private System.Collections.Generic.ICollection<long> _tabsIdsToDelete;
        private System.Collections.Generic.ICollection<long> _tabResourceIdsToDelete;
        private System.Collections.Generic.ICollection<long> _tabShareIdsToDelete;
        private PTCreatePTNAVFormTabCopiesInput _copiesInput;
        private System.Collections.Generic.ICollection<PTUserSetting> _userSettingsToSave;

        [Newtonsoft.Json.JsonProperty("tabsToCreateEdit", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTCreateOrEditPTNAVFormTabInput> TabsToCreateEdit
        {
            get { return _tabsToCreateEdit; }
            set
            {
                _tabsToCreateEdit = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabsIdsToDelete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> TabsIdsToDelete
        {
            get { return _tabsIdsToDelete; }
            set
            {
                _tabsIdsToDelete = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabResourceIdsToDelete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> TabResourceIdsToDelete
        {
            get { return _tabResourceIdsToDelete; }
            set
            {
                _tabResourceIdsToDelete = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabShareIdsToDelete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<long> TabShareIdsToDelete
        {
            get { return _tabShareIdsToDelete; }
            set
            {
                _tabShareIdsToDelete = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("copiesInput", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PTCreatePTNAVFormTabCopiesInput CopiesInput
        {
            get { return _copiesInput; }
            set
            {
                _copiesInput = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("userSettingsToSave", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PTUserSetting> UserSettingsToSave
        {
            get { return _userSettingsToSave; }
            set
            {
                _userSettingsToSave = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateEditDeletePTNAVFormTabDto
    {
        private int _tabInsertCount;
        private int _tabUpdateCount;
        private int _tabDeleteCount;
        private int _tabResourceInsertCount;
        private int _tabResourceUpdateCount;
        private int _tabResourceDeleteCount;
        private int _tabShareInsertCount;
        private int _tabShareUpdateCount;
        private int _tabShareDeleteCount;
        private int _tabCopyOrReplaceCount;

        [Newtonsoft.Json.JsonProperty("tabInsertCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabInsertCount
        {
            get { return _tabInsertCount; }
            set
            {
                _tabInsertCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabUpdateCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabUpdateCount
        {
            get { return _tabUpdateCount; }
            set
            {
                _tabUpdateCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabDeleteCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabDeleteCount
        {
            get { return _tabDeleteCount; }
            set
            {
                _tabDeleteCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabResourceInsertCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabResourceInsertCount
        {
            get { return _tabResourceInsertCount; }
            set
            {
                _tabResourceInsertCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabResourceUpdateCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabResourceUpdateCount
        {
            get { return _tabResourceUpdateCount; }
            set
            {
                _tabResourceUpdateCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabResourceDeleteCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabResourceDeleteCount
        {
            get { return _tabResourceDeleteCount; }
            set
            {
                _tabResourceDeleteCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabShareInsertCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabShareInsertCount
        {
            get { return _tabShareInsertCount; }
            set
            {
                _tabShareInsertCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabShareUpdateCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabShareUpdateCount
        {
            get { return _tabShareUpdateCount; }
            set
            {
                _tabShareUpdateCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabShareDeleteCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabShareDeleteCount
        {
            get { return _tabShareDeleteCount; }
            set
            {
                _tabShareDeleteCount = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("tabCopyOrReplaceCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TabCopyOrReplaceCount
        {
            get { return _tabCopyOrReplaceCount; }
            set
            {
                _tabCopyOrReplaceCount = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTNAVFormTabResourceDto
    {
        private long _id;
        private long _formTabId;
        private long _formResourceId;
        private string _resourceName;
        private string _resourceAlias;
        private int _resourceOrder;
        private int _controlWidth;
        private bool _disableEdit;
        private int _tenantId;
        private string _programArea;
        private long _lastChanged;
        private long _creatorUserId;
        private System.DateTimeOffset _creationTime;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _lastModifierUserId;
        private bool _isDeleted;
        private long? _deleterUserId;
        private System.DateTimeOffset? _deletionTime;
        private object _resourceFg;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("formTabId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormTabId
        {
            get { return _formTabId; }
            set
            {
                _formTabId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("formResourceId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormResourceId
        {
            get { return _formResourceId; }
            set
            {
                _formResourceId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("resourceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceName
        {
            get { return _resourceName; }
            set
            {
                _resourceName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("resourceAlias", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ResourceAlias
        {
            get { return _resourceAlias; }
            set
            {
                _resourceAlias = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("resourceOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ResourceOrder
        {
            get { return _resourceOrder; }
            set
            {
                _resourceOrder = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("controlWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ControlWidth
        {
            get { return _controlWidth; }
            set
            {
                _controlWidth = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("disableEdit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool DisableEdit
        {
            get { return _disableEdit; }
            set
            {
                _disableEdit = value;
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

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreatorUserId
        {
            get { return _creatorUserId; }
            set
            {
                _creatorUserId = value;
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

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId
        {
            get { return _lastModifierUserId; }
            set
            {
                _lastModifierUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                _isDeleted = value;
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

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime
        {
            get { return _deletionTime; }
            set
            {
                _deletionTime = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("resourceFg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ResourceFg
        {
            get { return _resourceFg; }
            set
            {
                _resourceFg = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPTNAVFormTabShareDto
    {
        private long _id;
        private long _formTabId;
        private long _shareUserId;
        private string _shareUserName;
        private int _roleId;
        private string _roleDisplayName;
        private int _tenantId;
        private string _programArea;
        private long _lastChanged;
        private long _creatorUserId;
        private System.DateTimeOffset _creationTime;
        private System.DateTimeOffset? _lastModificationTime;
        private long? _lastModifierUserId;
        private bool _isDeleted;
        private long? _deleterUserId;
        private System.DateTimeOffset? _deletionTime;
        private object _shareFg;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("formTabId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FormTabId
        {
            get { return _formTabId; }
            set
            {
                _formTabId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("shareUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ShareUserId
        {
            get { return _shareUserId; }
            set
            {
                _shareUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("shareUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShareUserName
        {
            get { return _shareUserName; }
            set
            {
                _shareUserName = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("roleId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int RoleId
        {
            get { return _roleId; }
            set
            {
                _roleId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("roleDisplayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RoleDisplayName
        {
            get { return _roleDisplayName; }
            set
            {
                _roleDisplayName = value;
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

        [Newtonsoft.Json.JsonProperty("creatorUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CreatorUserId
        {
            get { return _creatorUserId; }
            set
            {
                _creatorUserId = value;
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

        [Newtonsoft.Json.JsonProperty("lastModifierUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? LastModifierUserId
        {
            get { return _lastModifierUserId; }
            set
            {
                _lastModifierUserId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                _isDeleted = value;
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

        [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletionTime
        {
            get { return _deletionTime; }
            set
            {
                _deletionTime = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("shareFg", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ShareFg
        {
            get { return _shareFg; }
            set
            {
                _shareFg = value;
            }
        }
    }
}
