namespace DravoVia.Database
{
using System = global::System;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
public class PTDailyPourSchedulingColorsDto 
{
    private string _prePourStartedColor;
    private string _prePourStartedTextColor;
    private string _prePourCompletedColor;
    private string _prePourCompletedTextColor;
    private string _prePourQCNotStartedColor;
    private string _prePourQCNotStartedTextColor;
    private string _prePourQCStarted;
    private string _prePourQCStartedTextColor;
    private string _prePourQCPaused;
    private string _prePourQCPausedTextColor;
    private string _prePourQCComplete;
    private string _prePourQCCompleteTextColor;
    private string _overrideBatchPourPlanDateColor;
    private string _overrideBatchPourPlanDateTextColor;
    private string _overrideBatchPourPlanDateByBedPourTimeColor;
    private string _overrideBatchPourPlanDateByBedPourTimeTextColor;
    private string _dailyPourMissedColor;
    private string _dailyPourMissedTextColor;
    private string _pourCompletedColor;
    private string _pourCompletedTextColor;
    private string _pourPositionCompletedColor;
    private string _pourPositionCompletedTextColor;
    private string _midnightPastDailyPourTimeColor;
    private string _midnightPastDailyPourTimeTextColor;
    private string _concreteMixCodeArchitecturalColor;
    private string _concreteMixCodeArchitecturalTextColor;
    private string _concreteMixCodeSemiLightWeightColor;
    private string _concreteMixCodeSemiLightWeightTextColor;
    private string _concreteMixCodeLightWeightColor;
    private string _concreteMixCodeLightWeightTextColor;
    private string _batchPlantIssueColor;
    private string _batchPlantIssueTextColor;
    private string _batchPlantOutputGraphScheduledOutputSeriesColor;
    private string _batchPlantOutputGraphOutputSeriesColor;
    private string _batchPlantOutputGraphSeriesAverageOutputColor;

    [Newtonsoft.Json.JsonProperty("prePourStartedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourStartedColor
    {
        get { return _prePourStartedColor; }
        set { _prePourStartedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourStartedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourStartedTextColor
    {
        get { return _prePourStartedTextColor; }
        set { _prePourStartedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourCompletedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourCompletedColor
    {
        get { return _prePourCompletedColor; }
        set { _prePourCompletedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourCompletedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourCompletedTextColor
    {
        get { return _prePourCompletedTextColor; }
        set { _prePourCompletedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCNotStartedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCNotStartedColor
    {
        get { return _prePourQCNotStartedColor; }
        set { _prePourQCNotStartedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCNotStartedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCNotStartedTextColor
    {
        get { return _prePourQCNotStartedTextColor; }
        set { _prePourQCNotStartedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCStarted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCStarted
    {
        get { return _prePourQCStarted; }
        set { _prePourQCStarted = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCStartedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCStartedTextColor
    {
        get { return _prePourQCStartedTextColor; }
        set { _prePourQCStartedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCPaused", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCPaused
    {
        get { return _prePourQCPaused; }
        set { _prePourQCPaused = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCPausedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCPausedTextColor
    {
        get { return _prePourQCPausedTextColor; }
        set { _prePourQCPausedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCComplete
    {
        get { return _prePourQCComplete; }
        set { _prePourQCComplete = value; }
    }

    [Newtonsoft.Json.JsonProperty("prePourQCCompleteTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PrePourQCCompleteTextColor
    {
        get { return _prePourQCCompleteTextColor; }
        set { _prePourQCCompleteTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("overrideBatchPourPlanDateColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string OverrideBatchPourPlanDateColor
    {
        get { return _overrideBatchPourPlanDateColor; }
        set { _overrideBatchPourPlanDateColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("overrideBatchPourPlanDateTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string OverrideBatchPourPlanDateTextColor
    {
        get { return _overrideBatchPourPlanDateTextColor; }
        set { _overrideBatchPourPlanDateTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("overrideBatchPourPlanDateByBedPourTimeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string OverrideBatchPourPlanDateByBedPourTimeColor
    {
        get { return _overrideBatchPourPlanDateByBedPourTimeColor; }
        set { _overrideBatchPourPlanDateByBedPourTimeColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("overrideBatchPourPlanDateByBedPourTimeTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string OverrideBatchPourPlanDateByBedPourTimeTextColor
    {
        get { return _overrideBatchPourPlanDateByBedPourTimeTextColor; }
        set { _overrideBatchPourPlanDateByBedPourTimeTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("dailyPourMissedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string DailyPourMissedColor
    {
        get { return _dailyPourMissedColor; }
        set { _dailyPourMissedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("dailyPourMissedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string DailyPourMissedTextColor
    {
        get { return _dailyPourMissedTextColor; }
        set { _dailyPourMissedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("pourCompletedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PourCompletedColor
    {
        get { return _pourCompletedColor; }
        set { _pourCompletedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("pourCompletedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PourCompletedTextColor
    {
        get { return _pourCompletedTextColor; }
        set { _pourCompletedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("pourPositionCompletedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PourPositionCompletedColor
    {
        get { return _pourPositionCompletedColor; }
        set { _pourPositionCompletedColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("pourPositionCompletedTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string PourPositionCompletedTextColor
    {
        get { return _pourPositionCompletedTextColor; }
        set { _pourPositionCompletedTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("midnightPastDailyPourTimeColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string MidnightPastDailyPourTimeColor
    {
        get { return _midnightPastDailyPourTimeColor; }
        set { _midnightPastDailyPourTimeColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("midnightPastDailyPourTimeTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string MidnightPastDailyPourTimeTextColor
    {
        get { return _midnightPastDailyPourTimeTextColor; }
        set { _midnightPastDailyPourTimeTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeArchitecturalColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeArchitecturalColor
    {
        get { return _concreteMixCodeArchitecturalColor; }
        set { _concreteMixCodeArchitecturalColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeArchitecturalTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeArchitecturalTextColor
    {
        get { return _concreteMixCodeArchitecturalTextColor; }
        set { _concreteMixCodeArchitecturalTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeSemiLightWeightColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeSemiLightWeightColor
    {
        get { return _concreteMixCodeSemiLightWeightColor; }
        set { _concreteMixCodeSemiLightWeightColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeSemiLightWeightTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeSemiLightWeightTextColor
    {
        get { return _concreteMixCodeSemiLightWeightTextColor; }
        set { _concreteMixCodeSemiLightWeightTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeLightWeightColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeLightWeightColor
    {
        get { return _concreteMixCodeLightWeightColor; }
        set { _concreteMixCodeLightWeightColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("concreteMixCodeLightWeightTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string ConcreteMixCodeLightWeightTextColor
    {
        get { return _concreteMixCodeLightWeightTextColor; }
        set { _concreteMixCodeLightWeightTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("batchPlantIssueColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BatchPlantIssueColor
    {
        get { return _batchPlantIssueColor; }
        set { _batchPlantIssueColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("batchPlantIssueTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BatchPlantIssueTextColor
    {
        get { return _batchPlantIssueTextColor; }
        set { _batchPlantIssueTextColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("batchPlantOutputGraphScheduledOutputSeriesColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BatchPlantOutputGraphScheduledOutputSeriesColor
    {
        get { return _batchPlantOutputGraphScheduledOutputSeriesColor; }
        set { _batchPlantOutputGraphScheduledOutputSeriesColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("batchPlantOutputGraphOutputSeriesColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BatchPlantOutputGraphOutputSeriesColor
    {
        get { return _batchPlantOutputGraphOutputSeriesColor; }
        set { _batchPlantOutputGraphOutputSeriesColor = value; }
    }

    [Newtonsoft.Json.JsonProperty("batchPlantOutputGraphSeriesAverageOutputColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string BatchPlantOutputGraphSeriesAverageOutputColor
    {
        get { return _batchPlantOutputGraphSeriesAverageOutputColor; }
        set { _batchPlantOutputGraphSeriesAverageOutputColor = value; }
    }
}

}
