using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using DravoVia.API;


namespace DravoVia.Database {
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTDeleteManufacturingPieceListInput {
    private System.Collections.Generic.ICollection<long> _ids;

    private long _editUserId;

    private string _programArea;

    private bool _removeFromDb;

    private int _tenantId;

    private bool _isDeleted;

    private long _userId;

    private long _lastChanged;

    private long _id;

    [Newtonsoft.Json.JsonPropertyAttribute("ids", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Collections.Generic.ICollection<long> Ids {
        get {
            return _ids;
        }
        set {
            _ids = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required=Newtonsoft.Json.Required.Always)]
    public long EditUserId {
        get {
            return _editUserId;
        }
        set {
            _editUserId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ProgramArea {
        get {
            return _programArea;
        }
        set {
            _programArea = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("removeFromDb", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool RemoveFromDb {
        get {
            return _removeFromDb;
        }
        set {
            _removeFromDb = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TenantId {
        get {
            return _tenantId;
        }
        set {
            _tenantId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool IsDeleted {
        get {
            return _isDeleted;
        }
        set {
            _isDeleted = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long UserId {
        get {
            return _userId;
        }
        set {
            _userId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged {
        get {
            return _lastChanged;
        }
        set {
            _lastChanged = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id {
        get {
            return _id;
        }
        set {
            _id = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTGetManufacturingPieceAuditDto {
    private System.Nullable<long> _manufacturingPieceAuditId;

    private string _auditType;

    private string _persistentName;

    private string _columnChanged;

    private System.DateTimeOffset _auditTime;

    private string _value;

    private System.Nullable<System.DateTimeOffset> _valueDateTime;

    private string _updatedValue;

    private System.Nullable<System.DateTimeOffset> _updatedValueDateTime;

    private string _updatedValue2;

    private System.Nullable<System.DateTimeOffset> _updatedValue2DateTime;

    private string _updatedValue3;

    private System.Nullable<System.DateTimeOffset> _updatedValue3DateTime;

    private string _comment;

    private string _userName;

    private string _programArea;

    private System.Nullable<long> _lastChangedTimestamp;

    private int _tenantId;

    private bool _isDeleted;

    private long _userId;

    private long _lastChanged;

    private long _id;

    [Newtonsoft.Json.JsonPropertyAttribute("manufacturingPieceAuditId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> ManufacturingPieceAuditId {
        get {
            return _manufacturingPieceAuditId;
        }
        set {
            _manufacturingPieceAuditId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("auditType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string AuditType {
        get {
            return _auditType;
        }
        set {
            _auditType = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("persistentName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PersistentName {
        get {
            return _persistentName;
        }
        set {
            _persistentName = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("columnChanged", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ColumnChanged {
        get {
            return _columnChanged;
        }
        set {
            _columnChanged = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("auditTime", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.DateTimeOffset AuditTime {
        get {
            return _auditTime;
        }
        set {
            _auditTime = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("value", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string Value {
        get {
            return _value;
        }
        set {
            _value = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("valueDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> ValueDateTime {
        get {
            return _valueDateTime;
        }
        set {
            _valueDateTime = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UpdatedValue {
        get {
            return _updatedValue;
        }
        set {
            _updatedValue = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValueDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> UpdatedValueDateTime {
        get {
            return _updatedValueDateTime;
        }
        set {
            _updatedValueDateTime = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UpdatedValue2 {
        get {
            return _updatedValue2;
        }
        set {
            _updatedValue2 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValue2DateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> UpdatedValue2DateTime {
        get {
            return _updatedValue2DateTime;
        }
        set {
            _updatedValue2DateTime = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UpdatedValue3 {
        get {
            return _updatedValue3;
        }
        set {
            _updatedValue3 = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("updatedValue3DateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<System.DateTimeOffset> UpdatedValue3DateTime {
        get {
            return _updatedValue3DateTime;
        }
        set {
            _updatedValue3DateTime = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("comment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string Comment {
        get {
            return _comment;
        }
        set {
            _comment = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string UserName {
        get {
            return _userName;
        }
        set {
            _userName = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("programArea", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ProgramArea {
        get {
            return _programArea;
        }
        set {
            _programArea = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("lastChangedTimestamp", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public System.Nullable<long> LastChangedTimestamp {
        get {
            return _lastChangedTimestamp;
        }
        set {
            _lastChangedTimestamp = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TenantId {
        get {
            return _tenantId;
        }
        set {
            _tenantId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool IsDeleted {
        get {
            return _isDeleted;
        }
        set {
            _isDeleted = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long UserId {
        get {
            return _userId;
        }
        set {
            _userId = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("lastChanged", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged {
        get {
            return _lastChanged;
        }
        set {
            _lastChanged = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id {
        get {
            return _id;
        }
        set {
            _id = value;
        }
    }
}
}
