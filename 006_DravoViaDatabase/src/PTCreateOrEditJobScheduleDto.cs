
namespace DravoVia.Database
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTCreateOrEditJobScheduleDto 
    {
        private long _jobId;
        private long _craneId;
        private double _craneHoursAdjustment;
        private double _standardErectionHoursPerDay;
        private System.DateTimeOffset? _scheduledErectionStartDate;
        private System.DateTimeOffset? _scheduledErectionEndDate;
        private System.DateTimeOffset? _actualErectionStartDate;
        private System.DateTimeOffset? _actualErectionEndDate;
        private int _settingDaysPerWeek;
        private int _weekStartDay;
        private double _erectionHoursSunday;
        private double _erectionHoursMonday;
        private double _erectionHoursTuesday;
        private double _erectionHoursWednesday;
        private double _erectionHoursThursday;
        private double _erectionHoursFriday;
        private double _erectionHoursSaturday;
        private int _useStandardHours;
        private double _defaultHoursPerPc;
        private long _jobErectionStartDateChangedNotifyId;
        private string? _programArea;
        private System.Collections.Generic.ICollection<string>? _errors;
        private bool _isPTSqlError;
        private int _tenantId;
        private bool _isDeleted;
        private long _userId;
        private long _lastChanged;
        private long _id;
        
        [Newtonsoft.Json.JsonProperty("jobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobId
        {
            get
            {
                 return _jobId;
            } 
            
            set 
            {
                _jobId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("craneId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long CraneId
        {
            get
            {
                 return _craneId;
            } 
            
            set 
            {
                _craneId = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("craneHoursAdjustment", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CraneHoursAdjustment
        {
            get
            {
                 return _craneHoursAdjustment;
            } 
            
            set 
            {
                _craneHoursAdjustment = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("standardErectionHoursPerDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double StandardErectionHoursPerDay
        {
            get
            {
                 return _standardErectionHoursPerDay;
            } 
            
            set 
            {
                _standardErectionHoursPerDay = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("scheduledErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledErectionStartDate
        {
            get
            {
                 return _scheduledErectionStartDate;
            } 
            
            set 
            {
                _scheduledErectionStartDate = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("scheduledErectionEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ScheduledErectionEndDate
        {
            get
            {
                 return _scheduledErectionEndDate;
            } 
            
            set 
            {
                _scheduledErectionEndDate = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("actualErectionStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionStartDate
        {
            get
            {
                 return _actualErectionStartDate;
            } 
            
            set 
            {
                _actualErectionStartDate = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("actualErectionEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? ActualErectionEndDate
        {
            get
            {
                 return _actualErectionEndDate;
            } 
            
            set 
            {
                _actualErectionEndDate = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("settingDaysPerWeek", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SettingDaysPerWeek
        {
            get
            {
                 return _settingDaysPerWeek;
            } 
            
            set 
            {
                _settingDaysPerWeek = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("weekStartDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int WeekStartDay
        {
            get
            {
                 return _weekStartDay;
            } 
            
            set 
            {
                _weekStartDay = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursSunday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursSunday
        {
            get
            {
                 return _erectionHoursSunday;
            } 
            
            set 
            {
                _erectionHoursSunday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursMonday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursMonday
        {
            get
            {
                 return _erectionHoursMonday;
            } 
            
            set 
            {
                _erectionHoursMonday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursTuesday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursTuesday
        {
            get
            {
                 return _erectionHoursTuesday;
            } 
            
            set 
            {
                _erectionHoursTuesday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursWednesday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursWednesday
        {
            get
            {
                 return _erectionHoursWednesday;
            } 
            
            set 
            {
                _erectionHoursWednesday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursThursday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursThursday
        {
            get
            {
                 return _erectionHoursThursday;
            } 
            
            set 
            {
                _erectionHoursThursday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursFriday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursFriday
        {
            get
            {
                 return _erectionHoursFriday;
            } 
            
            set 
            {
                _erectionHoursFriday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("erectionHoursSaturday", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double ErectionHoursSaturday
        {
            get
            {
                 return _erectionHoursSaturday;
            } 
            
            set 
            {
                _erectionHoursSaturday = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("useStandardHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UseStandardHours
        {
            get
            {
                 return _useStandardHours;
            } 
            
            set 
            {
                _useStandardHours = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("defaultHoursPerPc", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double DefaultHoursPerPc
        {
            get
            {
                 return _defaultHoursPerPc;
            } 
            
            set 
            {
                _defaultHoursPerPc = value;
            }
        }
    
        
        [Newtonsoft.Json.JsonProperty("jobErectionStartDateChangedNotifyId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long JobErectionStartDateChangedNotifyId
        {
            get
            {
                 return _jobErectionStartDateChangedNotifyId;
            } 
            
            set 
            {
                _jobErectionStartDateChangedNotifyId = value;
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
    
    }
}
