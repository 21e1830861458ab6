namespace DravoVia.Database
{
using System = global::System;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTDailyPourColorDto 
{
    private string _displayName;
    private string _name;
    private string _backColor;
    private string _textColor;
    private int _tenantId;
    private bool _isDeleted;
    private long _userId;
    private long _lastChanged;
    private long _id;

    [Newtonsoft.Json.JsonProperty("displayName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string DisplayName
    {
        get { return _displayName; }
        set { _displayName = value; }
    }

    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string Name
    {
        get { return _name; }
        set { _name = value; }
    }

    [Newtonsoft.Json.JsonProperty("backColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BackColor
    {
        get { return _backColor; }
        set { _backColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("textColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string TextColor
    {
        get { return _textColor; }
        set { _textColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TenantId
    {
        get { return _tenantId; }
        set { _tenantId = value; }
    }

    [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public bool IsDeleted
    {
        get { return _isDeleted; }
        set { _isDeleted = value; }
    }

    [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long UserId
    {
        get { return _userId; }
        set { _userId = value; }
    }

    [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long LastChanged
    {
        get { return _lastChanged; }
        set { _lastChanged = value; }
    }

    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public long Id
    {
        get { return _id; }
        set { _id = value; }
    }
}

}
