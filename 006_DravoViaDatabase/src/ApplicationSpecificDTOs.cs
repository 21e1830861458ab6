using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DravoVia.Database
{
    /// <summary>
    /// Audit information for daily pour
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDailyPourAuditDto
    {
        /// <summary>
        /// A pour related to this audit
        /// </summary>
        [JsonProperty("dailyPourId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long DailyPourId
        {
            get { return _dailyPourId; }
            set { _dailyPourId = value; }
        }

        /// <summary>
        /// Foreign Key to the Pour Operation
        /// </summary>
        [JsonProperty("dailyPourOperationTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long DailyPourOperationTypeId
        {
            get { return _dailyPourOperationTypeId; }
            set { _dailyPourOperationTypeId = value; }
        }

        /// <summary>
        /// Name of the Daily pour
        /// </summary>
        [JsonProperty("dailyPourOperationTypeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DailyPourOperationTypeName
        {
            get { return _dailyPourOperationTypeName; }
            set { _dailyPourOperationTypeName = value; }
        }

        /// <summary>
        /// Description of the daiile pour
        /// </summary>
        [JsonProperty("dailyPourOperationTypeDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DailyPourOperationTypeDescription
        {
            get { return _dailyPourOperationTypeDescription; }
            set { _dailyPourOperationTypeDescription = value; }
        }

        [JsonProperty("persistentName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersistentName
        {
            get { return _persistentName; }
            set { _persistentName = value; }
        }

        /// <summary>
        /// Name of the column that changed
        /// </summary>
        [JsonProperty("columnChanged", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ColumnChanged
        {
            get { return _columnChanged; }
            set { _columnChanged = value; }
        }

        /// <summary>
        /// Time of the audit
        /// </summary>
        [JsonProperty("auditTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset AuditTime
        {
            get { return _auditTime; }
            set { _auditTime = value; }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        [JsonProperty("valueDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ValueDateTime
        {
            get { return _valueDateTime; }
            set { _valueDateTime = value; }
        }

        [JsonProperty("updatedValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue
        {
            get { return _updatedValue; }
            set { _updatedValue = value; }
        }

        [JsonProperty("updatedValueDateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValueDateTime
        {
            get { return _updatedValueDateTime; }
            set { _updatedValueDateTime = value; }
        }

        [JsonProperty("updatedValue2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue2
        {
            get { return _updatedValue2; }
            set { _updatedValue2 = value; }
        }

        [JsonProperty("updatedValue2DateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue2DateTime
        {
            get { return _updatedValue2DateTime; }
            set { _updatedValue2DateTime = value; }
        }

        [JsonProperty("updatedValue3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdatedValue3
        {
            get { return _updatedValue3; }
            set { _updatedValue3 = value; }
        }

        [JsonProperty("updatedValue3DateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdatedValue3DateTime
        {
            get { return _updatedValue3DateTime; }
            set { _updatedValue3DateTime = value; }
        }

        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        [JsonProperty("userName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        [JsonProperty("lastChangedTimestamp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? LastChangedTimestamp
        {
            get { return _lastChangedTimestamp; }
            set { _lastChangedTimestamp = value; }
        }

        /// <summary>
        /// Companion ID. All records owned by one customer will share the same TenantID.
        /// </summary>
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>
        /// Flag to indicate a record has been logically deleted.
        /// This is used to allow recovery if a record is accidentally deleted. Some indexes in the database ignore records with this set to true.
        /// This allows deletion from the live system to occur without losing the data.
        /// </summary>
        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Points to users.id and is used to detect which user in the page control records creation. This is a traditional foreign key.
        /// </summary>
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// LastChanged is a UTC datetime. It's the UTC time of the last change cast to a bigint as internal SQL Server choice.
        /// </summary>
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _dailyPourId;

        private long _dailyPourOperationTypeId;

        private string _dailyPourOperationTypeName;

        private string _dailyPourOperationTypeDescription;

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
    }

    /// <summary>
    /// Hourly Batch Plant Output
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTBatchPlantHourlyOutputDto
    {
        [JsonProperty("hourRange", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset HourRange
        {
            get { return _hourRange; }
            set { _hourRange = value; }
        }

        /// <summary>
        /// Starting time for a Pour
        /// </summary>
        [JsonProperty("startTime", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// Hourly output
        /// </summary>
        [JsonProperty("output", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Output
        {
            get { return _output; }
            set { _output = value; }
        }

        /// <summary>
        /// Scheduled Hour for completed rate
        /// </summary>
        [JsonProperty("scheduledHour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset ScheduledHour
        {
            get { return _scheduledHour; }
            set { _scheduledHour = value; }
        }

        /// <summary>
        /// Scheduled output for Complete rate
        /// </summary>
        [JsonProperty("scheduledOutput", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double ScheduledOutput
        {
            get { return _scheduledOutput; }
            set { _scheduledOutput = value; }
        }

        /// <summary>
        /// Daily Averge Pour Complete Rate hourly value
        /// </summary>
        [JsonProperty("dailyAverageHour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset DailyAverageHour
        {
            get { return _dailyAverageHour; }
            set { _dailyAverageHour = value; }
        }

        /// <summary>
        /// Daily Average Pour Complete Rate
        /// </summary>
        [JsonProperty("dailyAverage", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double DailyAverage
        {
            get { return _dailyAverage; }
            set { _dailyAverage = value; }
        }

        /// <summary>
        /// Companion ID. All records owned by one customer will share the same TenantID.
        /// </summary>
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>
        /// Flag to indicate a record has been logically deleted.
        /// This is used to allow recovery if a record is accidentally deleted. Some indexes in the database ignore records with this set to true.
        /// This allows deletion from the live system to occur without losing the data.
        /// </summary>
        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Points to users.id and is used to detect which user in the page control records creation. This is a traditional foreign key.
        /// </summary>
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// LastChanged is a UTC datetime. It's the UTC time of the last change cast to a bigint as internal SQL Server choice.
        /// </summary>
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private System.DateTimeOffset _hourRange;

        private System.DateTimeOffset _startTime;

        private double? _output;

        private System.DateTimeOffset _scheduledHour;

        private double _scheduledOutput;

        private System.DateTimeOffset _dailyAverageHour;

        private double _dailyAverage;

        private int _tenantId;

        private bool _isDeleted;

        private long _userId;

        private long _lastChanged;

        private long _id;
    }

    /// <summary>
    /// This table holds a list of people to send daily pour schedule change notifications to. Data related to the email is all stored in this table.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDailyPourScheduleChangeNotificationDto
    {
        /// <summary>
        /// The day that a pour is scheduled to happen
        /// </summary>
        [JsonProperty("startDate", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// An arbitrary label that describes the pour notification purpose
        /// </summary>
        [JsonProperty("notificationName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotificationName
        {
            get { return _notificationName; }
            set { _notificationName = value; }
        }

        /// <summary>
        /// An arbitrary description of field purpose - displayed in the UI
        /// </summary>
        [JsonProperty("notificationDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotificationDescription
        {
            get { return _notificationDescription; }
            set { _notificationDescription = value; }
        }

        /// <summary>
        /// A list of email recipients
        /// </summary>
        [JsonProperty("emailAddresses", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EmailAddresses
        {
            get { return _emailAddresses; }
            set { _emailAddresses = value; }
        }

        /// <summary>
        /// Email title
        /// </summary>
        [JsonProperty("emailSubject", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EmailSubject
        {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }

        /// <summary>
        /// Email body content. Sent when the schedule change is made
        /// </summary>
        [JsonProperty("emailMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EmailMessage
        {
            get { return _emailMessage; }
            set { _emailMessage = value; }
        }

        /// <summary>
        /// Email content on user schedule set
        /// </summary>
        [JsonProperty("scheduleSetMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ScheduleSetMessage
        {
            get { return _scheduleSetMessage; }
            set { _scheduleSetMessage = value; }
        }

        /// <summary>
        /// Flag to indicate if message body is html
        /// </summary>
        [JsonProperty("isEmailMessageHtml", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsEmailMessageHtml
        {
            get { return _isEmailMessageHtml; }
            set { _isEmailMessageHtml = value; }
        }

        /// <summary>
        /// Primary key for the daily_pr_sch_chgd_notify table
        /// </summary>
        [JsonProperty("dailyPourScheduleChangedNotifyId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long DailyPourScheduleChangedNotifyId
        {
            get { return _dailyPourScheduleChangedNotifyId; }
            set { _dailyPourScheduleChangedNotifyId = value; }
        }

        [JsonProperty("programArea", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ProgramArea
        {
            get { return _programArea; }
            set { _programArea = value; }
        }

        /// <summary>
        /// Errors that occurred while processing the save or update action. These may contain sensitive SQL Server data when isPTSqlError is true;
        /// </summary>
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>
        /// Flag set to true if there were SQL Server errors when attempting the action. When true, don't show error details to
        /// non administrators as they might contain sensitive data.
        /// </summary>
        [JsonProperty("isPTSqlError", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsPTSqlError
        {
            get { return _isPTSqlError; }
            set { _isPTSqlError = value; }
        }

        /// <summary>
        /// Companion ID. All records owned by one customer will share the same TenantID.
        /// </summary>
        [JsonProperty("tenantId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        /// <summary>
        /// Flag to indicate a record has been logically deleted.
        /// This is used to allow recovery if a record is accidentally deleted. Some indexes in the database ignore records with this set to true.
        /// This allows deletion from the live system to occur without losing the data.
        /// </summary>
        [JsonProperty("isDeleted", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Points to users.id and is used to detect which user in the page control records creation. This is a traditional foreign key.
        /// </summary>
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// LastChanged is a UTC datetime. It's the UTC time of the last change cast to a bigint as internal SQL Server choice.
        /// </summary>
        [JsonProperty("lastChanged", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long LastChanged
        {
            get { return _lastChanged; }
            set { _lastChanged = value; }
        }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private System.DateTimeOffset _startDate;

        private string _notificationName;

        private string _notificationDescription;

        private string _emailAddresses;

        private string _emailSubject;

        private string _emailMessage;

        private string _scheduleSetMessage;

        private bool _isEmailMessageHtml;

        private long _dailyPourScheduleChangedNotifyId;

        private string _programArea;

        private System.Collections.Generic.ICollection<string> _errors;

        private bool _isPTSqlError;

        private int _tenantId;

        private bool _isDeleted;

        private long _userId;

        private long _lastChanged;

        private long _id;
    }

    /// <summary>
    /// Any SRDS Field with this set to 1 will display in daily activities schedule details page.
    ///                     It will be also possible to edit those fields that are allowed
    ///                     to be edited (SRDS fields have an IsEditable flag.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDailyPourUserFieldDisplayInfoDto
    {
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty("displayName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        private string _name;

        private long _id;

        private string _displayName;
    }
}
