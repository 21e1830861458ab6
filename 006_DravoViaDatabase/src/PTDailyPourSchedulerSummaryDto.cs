namespace DravoVia.Database
{
using System = global::System;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTDailyPourSchedulerSummaryDto 
{
    private double _totalConcreteVolume;
    private double _runningTotalConcreteVolume;
    private int _concreteDeliveryPendingCount;
    private int _concreteDeliveryCompletedCount;
    private double _percentageOnTime;
    private int _totalPourCount;
    private int _completedPourCount;
    private int _missedPourCount;
    private int _tenantId;
    private bool _isDeleted;
    private long _userId;
    private long _lastChanged;
    private long _id;

    [Newtonsoft.Json.JsonProperty("totalConcreteVolume", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double TotalConcreteVolume
    {
        get { return _totalConcreteVolume; }
        set { _totalConcreteVolume = value; }
    }

    [Newtonsoft.Json.JsonProperty("runningTotalConcreteVolume", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double RunningTotalConcreteVolume
    {
        get { return _runningTotalConcreteVolume; }
        set { _runningTotalConcreteVolume = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteDeliveryPendingCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int ConcreteDeliveryPendingCount
    {
        get { return _concreteDeliveryPendingCount; }
        set { _concreteDeliveryPendingCount = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteDeliveryCompletedCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int ConcreteDeliveryCompletedCount
    {
        get { return _concreteDeliveryCompletedCount; }
        set { _concreteDeliveryCompletedCount = value; }
    }

    [Newtonsoft.Json.JsonProperty("percentageOnTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public double PercentageOnTime
    {
        get { return _percentageOnTime; }
        set { _percentageOnTime = value; }
    }

    [Newtonsoft.Json.JsonProperty("totalPourCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int TotalPourCount
    {
        get { return _totalPourCount; }
        set { _totalPourCount = value; }
    }

    [Newtonsoft.Json.JsonProperty("completedPourCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int CompletedPourCount
    {
        get { return _completedPourCount; }
        set { _completedPourCount = value; }
    }

    [Newtonsoft.Json.JsonProperty("missedPourCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int MissedPourCount
    {
        get { return _missedPourCount; }
        set { _missedPourCount = value; }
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
