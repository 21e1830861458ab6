namespace DravoVia.Database;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTCreateOrEditMilestoneDto
{
    private System.Nullable<long> _milestoneSheetId;
    
    private System.Nullable<long> _templateDefinitionId;
    
    private System.Nullable<System.DateTimeOffset> _startDate;
    
    private bool _startDateNA;
    
    private System.Nullable<System.DateTimeOffset> _dueDate;
    
    private bool _dueDateNA;
    
    private System.Nullable<System.DateTimeOffset> _endDate;
    
    private bool _endDateNA;
    
    private System.Nullable<int> _measure;
    
    private System.Nullable<bool> _isTrue;
    
    private string _value;
    
    private string _comment;
    
    private System.Nullable<bool> _isCompleted;
    
    private System.Nullable<bool> _override;
    
    private System.Nullable<long> _overrideUserId;
    
    private string _overrideReason;
    
    private System.Nullable<long> _personAssignedId1;
    
    private System.Nullable<long> _personAssignedId2;
    
    private System.Nullable<long> _personAssignedId3;
    
    private System.Nullable<long> _personAssignedId4;
    
    private System.Nullable<long> _personAssignedId5;
    
    private System.Nullable<long> _personAssignedId6;
    
    private string _userCField1;
    
    private string _userCField2;
    
    private string _userCField3;
    
    private System.Nullable<int> _userIField1;
    
    private System.Nullable<int> _userIField2;
    
    private System.Nullable<int> _userIField3;
    
    private System.Nullable<bool> _userBitField1;
    
    private System.Nullable<bool> _userBitField2;
    
    private System.Nullable<bool> _userBitField3;
    
    private System.Nullable<double> _userDblField1;
    
    private System.Nullable<double> _userDblField2;
    
    private System.Nullable<double> _userDblField3;
    
    private string _columnChanged;
    
    private bool _updateAllColumns;

    private EPTMilestoneTemplateDefinitionType _templateDefinitionType;
    
    private string _programArea;
    
    private System.Collections.Generic.ICollection<string> _errors;
    
    private bool _isPTSqlError;
    
    private int _tenantId;
    
    private bool _isDeleted;
    
    private long _userId;
    
    private long _lastChanged;
    
    private long _id;

    [Newtonsoft.Json.JsonPropertyAttribute("milestoneSheetId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> MilestoneSheetId
    {
        get
        {
            return _milestoneSheetId;
        }
        
        set
        {
            _milestoneSheetId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("templateDefinitionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> TemplateDefinitionId
    {
        get
        {
            return _templateDefinitionId;
        }
        
        set
        {
            _templateDefinitionId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("startDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> StartDate
    {
        get
        {
            return _startDate;
        }
        
        set
        {
            _startDate = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("startDateNA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool StartDateNA
    {
        get
        {
            return _startDateNA;
        }
        
        set
        {
            _startDateNA = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("dueDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> DueDate
    {
        get
        {
            return _dueDate;
        }
        
        set
        {
            _dueDate = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("dueDateNA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool DueDateNA
    {
        get
        {
            return _dueDateNA;
        }
        
        set
        {
            _dueDateNA = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("endDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> EndDate
    {
        get
        {
            return _endDate;
        }
        
        set
        {
            _endDate = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("endDateNA", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool EndDateNA
    {
        get
        {
            return _endDateNA;
        }
        
        set
        {
            _endDateNA = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("measure", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<int> Measure
    {
        get
        {
            return _measure;
        }
        
        set
        {
            _measure = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("isTrue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> IsTrue
    {
        get
        {
            return _isTrue;
        }
        
        set
        {
            _isTrue = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

    [Newtonsoft.Json.JsonPropertyAttribute("comment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

    [Newtonsoft.Json.JsonPropertyAttribute("isCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> IsCompleted
    {
        get
        {
            return _isCompleted;
        }
        
        set
        {
            _isCompleted = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("override", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> Override
    {
        get
        {
            return _override;
        }
        
        set
        {
            _override = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("overrideUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> OverrideUserId
    {
        get
        {
            return _overrideUserId;
        }
        
        set
        {
            _overrideUserId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("overrideReason", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string OverrideReason
    {
        get
        {
            return _overrideReason;
        }
        
        set
        {
            _overrideReason = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId1
    {
        get
        {
            return _personAssignedId1;
        }
        
        set
        {
            _personAssignedId1 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId2
    {
        get
        {
            return _personAssignedId2;
        }
        
        set
        {
            _personAssignedId2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId3
    {
        get
        {
            return _personAssignedId3;
        }
        
        set
        {
            _personAssignedId3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId4", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId4
    {
        get
        {
            return _personAssignedId4;
        }
        
        set
        {
            _personAssignedId4 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId5", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId5
    {
        get
        {
            return _personAssignedId5;
        }
        
        set
        {
            _personAssignedId5 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("personAssignedId6", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> PersonAssignedId6
    {
        get
        {
            return _personAssignedId6;
        }
        
        set
        {
            _personAssignedId6 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userCField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UserCField1
    {
        get
        {
            return _userCField1;
        }
        
        set
        {
            _userCField1 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userCField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UserCField2
    {
        get
        {
            return _userCField2;
        }
        
        set
        {
            _userCField2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userCField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UserCField3
    {
        get
        {
            return _userCField3;
        }
        
        set
        {
            _userCField3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userIField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<int> UserIField1
    {
        get
        {
            return _userIField1;
        }
        
        set
        {
            _userIField1 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userIField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<int> UserIField2
    {
        get
        {
            return _userIField2;
        }
        
        set
        {
            _userIField2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userIField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<int> UserIField3
    {
        get
        {
            return _userIField3;
        }
        
        set
        {
            _userIField3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userBitField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> UserBitField1
    {
        get
        {
            return _userBitField1;
        }
        
        set
        {
            _userBitField1 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userBitField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> UserBitField2
    {
        get
        {
            return _userBitField2;
        }
        
        set
        {
            _userBitField2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userBitField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<bool> UserBitField3
    {
        get
        {
            return _userBitField3;
        }
        
        set
        {
            _userBitField3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userDblField1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<double> UserDblField1
    {
        get
        {
            return _userDblField1;
        }
        
        set
        {
            _userDblField1 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userDblField2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<double> UserDblField2
    {
        get
        {
            return _userDblField2;
        }
        
        set
        {
            _userDblField2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userDblField3", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<double> UserDblField3
    {
        get
        {
            return _userDblField3;
        }
        
        set
        {
            _userDblField3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("columnChanged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

    [Newtonsoft.Json.JsonPropertyAttribute("updateAllColumns", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool UpdateAllColumns
    {
        get
        {
            return _updateAllColumns;
        }
        
        set
        {
            _updateAllColumns = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("templateDefinitionType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public EPTMilestoneTemplateDefinitionType TemplateDefinitionType
    {
        get
        {
            return _templateDefinitionType;
        }
        
        set
        {
            _templateDefinitionType = value;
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

    [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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
}
