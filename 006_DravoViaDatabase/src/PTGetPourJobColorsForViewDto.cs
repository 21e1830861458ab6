
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when an extension method extends a dto with ToJson.
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword." when an extension method extends a dto with ToJson.
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'" which happens for object-type properties.
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment" (bug: https://github.com/NSwag/NSwag/issues/1953)

namespace DravoVia.Database
{
    #pragma warning disable 1591
    #pragma warning restore 1591

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPourJobColorsForViewDto 
    {
        private long _id;
        private string _jobNumber;
        private string _jobName;
        private string _pourScheduleColor;
        private string _approvedColor;
        private string _notApprovedColor;
        private System.DateTimeOffset? _scheduledErectionStartDate;
        private System.DateTimeOffset? _actualErectionStartDate;
        private System.DateTimeOffset? _readyToManufacture;
        private bool? _salesJob;
        

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id 
        {
            get { return _id; }
            set 
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobNumber 
        {
            get { return _jobNumber; }
            set 
            {
                if (_jobNumber != value)
                {
                    _jobNumber = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("jobName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string JobName 
        {
            get { return _jobName; }
            set 
            {
                if (_jobName != value)
                {
                    _jobName = value;
                }
            }
        }

        /// <summary>
        /// noneApplicable,accepted, notAccepted
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pourScheduleColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PourScheduleColor 
        {
            get { return _pourScheduleColor; }
            set 
            {
                if (_pourScheduleColor != value)
                {
                    _pourScheduleColor = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("approvedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ApprovedColor 
        {
            get { return _approvedColor; }
            set 
            {
                if (_approvedColor != value)
                {
                    _approvedColor = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("notApprovedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NotApprovedColor 
        {
            get { return _notApprovedColor; }
            set 
            {
                if (_notApprovedColor != value)
                {
                    _notApprovedColor = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("scheduledErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledErectionStartDate 
        {
            get { return _scheduledErectionStartDate; }
            set 
            {
                if (_scheduledErectionStartDate != value)
                {
                    _scheduledErectionStartDate = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("actualErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionStartDate 
        {
            get { return _actualErectionStartDate; }
            set 
            {
                if (_actualErectionStartDate != value)
                {
                    _actualErectionStartDate = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("readyToManufacture", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ReadyToManufacture 
        {
            get { return _readyToManufacture; }
            set 
            {
                if (_readyToManufacture != value)
                {
                    _readyToManufacture = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("salesJob", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SalesJob 
        {
            get { return _salesJob; }
            set 
            {
                if (_salesJob != value)
                {
                    _salesJob = value;
                }
            }
        }
    

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTGetPourToolTipForViewDto 
    {
        private int _id;
        private string _name;
        private string _value;
        

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id 
        {
            get { return _id; }
            set 
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name 
        {
            get { return _name; }
            set 
            {
                if (_name != value)
                {
                    _name = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value 
        {
            get { return _value; }
            set 
            {
                if (_value != value)
                {
                    _value = value;
                }
            }
        }
    

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTEditPourJobColorDto 
    {
        private int _tenantId;
        private string _jobNumber;
        private string _jobName;
        private string _poureScheduleColor;
        private bool? _salesJob;
        private long _editUserId;

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId 
        {
            get { return _tenantId; }
            set 
            {
                if (_tenantId != value)
                {
                    _tenantId = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("jobNumber", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string JobNumber 
        {
            get { return _jobNumber; }
            set 
            {
                if (_jobNumber != value)
                {
                    _jobNumber = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("jobName", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string JobName 
        {
            get { return _jobName; }
            set 
            {
                if (_jobName != value)
                {
                    _jobName = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("pourScheduleColor", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string PourScheduleColor 
        {
            get { return _poureScheduleColor; }
            set 
            {
                if (_poureScheduleColor != value)
                {
                    _poureScheduleColor = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("salesJob", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SalesJob 
        {
            get { return _salesJob; }
            set 
            {
                if (_salesJob != value)
                {
                    _salesJob = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.Always)]
        public long EditUserId 
        {
            get { return _editUserId; }
            set 
            {
                if (_editUserId != value)
                {
                    _editUserId = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDelPourInput 
    {
        private long _id;
        private int _tenantId;
        private long _editUserId;
        private bool _removeFromDb;
        private string _programArea;

        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id 
        {
            get { return _id; }
            set 
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId 
        {
            get { return _tenantId; }
            set 
            {
                if (_tenantId != value)
                {
                    _tenantId = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("editUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId 
        {
            get { return _editUserId; }
            set 
            {
                if (_editUserId != value)
                {
                    _editUserId = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("removeFromDb", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool RemoveFromDb 
        {
            get { return _removeFromDb; }
            set 
            {
                if (_removeFromDb != value)
                {
                    _removeFromDb = value;
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("programArea", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProgramArea 
        {
            get { return _programArea; }
            set 
            {
                if (_programArea != value)
                {
                    _programArea = value;
                }
            }
        }

    }

}

#pragma warning restore 1591
