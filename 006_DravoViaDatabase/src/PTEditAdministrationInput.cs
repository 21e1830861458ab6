namespace DravoVia.Database {

    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTEditAdministrationInput {
        [Newtonsoft.Json.JsonProperty("actualPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ActualPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("cutPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CutPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("plannedPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PlannedPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("theoryPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TheoryPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("comboPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ComboPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("completedPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CompletedPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("endOfWeekWidth", Required = Newtonsoft.Json.Required.Always)]
        public int EndOfWeekWidth { get; set; }

        [Newtonsoft.Json.JsonProperty("todayWidth", Required = Newtonsoft.Json.Required.Always)]
        public int TodayWidth { get; set; }

        [Newtonsoft.Json.JsonProperty("selectedWidth", Required = Newtonsoft.Json.Required.Always)]
        public int SelectedWidth { get; set; }

        [Newtonsoft.Json.JsonProperty("saturdayWidthRatio", Required = Newtonsoft.Json.Required.Always)]
        public double SaturdayWidthRatio { get; set; }

        [Newtonsoft.Json.JsonProperty("preClosePourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PreClosePourText { get; set; }

        [Newtonsoft.Json.JsonProperty("quickSave", Required = Newtonsoft.Json.Required.Always)]
        public bool QuickSave { get; set; }

        [Newtonsoft.Json.JsonProperty("frozenDayText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FrozenDayText { get; set; }

        [Newtonsoft.Json.JsonProperty("nonWorkingDayText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NonWorkingDayText { get; set; }

        [Newtonsoft.Json.JsonProperty("noPiecesText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NoPiecesText { get; set; }

        [Newtonsoft.Json.JsonProperty("compositePour1Text", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CompositePour1Text { get; set; }

        [Newtonsoft.Json.JsonProperty("compositePour2Text", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CompositePour2Text { get; set; }

        [Newtonsoft.Json.JsonProperty("usePourComment", Required = Newtonsoft.Json.Required.Always)]
        public bool UsePourComment { get; set; }

        [Newtonsoft.Json.JsonProperty("pourCommentLength", Required = Newtonsoft.Json.Required.Always)]
        public int PourCommentLength { get; set; }

        [Newtonsoft.Json.JsonProperty("pourToolTipTimeout", Required = Newtonsoft.Json.Required.Always)]
        public int PourToolTipTimeout { get; set; }

        [Newtonsoft.Json.JsonProperty("latePourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? LatePourText { get; set; }

        [Newtonsoft.Json.JsonProperty("earlyPourText", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EarlyPourText { get; set; }

        [Newtonsoft.Json.JsonProperty("dateDayAdjustDayGap", Required = Newtonsoft.Json.Required.Always)]
        public int DateDayAdjustDayGap { get; set; }

        [Newtonsoft.Json.JsonProperty("licensee", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Licensee { get; set; }

        [Newtonsoft.Json.JsonProperty("startDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset StartDate { get; set; }

        [Newtonsoft.Json.JsonProperty("expireDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset ExpireDate { get; set; }

        [Newtonsoft.Json.JsonProperty("contactEmailAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ContactEmailAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("companyWebsite", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CompanyWebsite { get; set; }

        [Newtonsoft.Json.JsonProperty("adurl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Adurl { get; set; }

        [Newtonsoft.Json.JsonProperty("reportVirtualDirectory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ReportVirtualDirectory { get; set; }

        [Newtonsoft.Json.JsonProperty("aspneturl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Aspneturl { get; set; }

        [Newtonsoft.Json.JsonProperty("dbVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? DbVersion { get; set; }

        [Newtonsoft.Json.JsonProperty("userMacroPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserMacroPath { get; set; }

        [Newtonsoft.Json.JsonProperty("missedDayColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? MissedDayColor { get; set; }

        [Newtonsoft.Json.JsonProperty("setupDayColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SetupDayColor { get; set; }

        [Newtonsoft.Json.JsonProperty("noActivityColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NoActivityColor { get; set; }

        [Newtonsoft.Json.JsonProperty("actualPourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? ActualPourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("plannedPourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PlannedPourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("theoryPourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TheoryPourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("completedPourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? CompletedPourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("endOfWeekColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? EndOfWeekColor { get; set; }

        [Newtonsoft.Json.JsonProperty("todayColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? TodayColor { get; set; }

        [Newtonsoft.Json.JsonProperty("selectedColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SelectedColor { get; set; }

        [Newtonsoft.Json.JsonProperty("pourFontFamily", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PourFontFamily { get; set; }

        [Newtonsoft.Json.JsonProperty("pourFontSize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double PourFontSize { get; set; }

        [Newtonsoft.Json.JsonProperty("pourFontBold", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PourFontBold { get; set; }

        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? UserName { get; set; }

        [Newtonsoft.Json.JsonProperty("workStationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? WorkStationName { get; set; }

        [Newtonsoft.Json.JsonProperty("preClosePourColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PreClosePourColor { get; set; }

        [Newtonsoft.Json.JsonProperty("customer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? Customer { get; set; }

        [Newtonsoft.Json.JsonProperty("multiPlant", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool MultiPlant { get; set; }

        [Newtonsoft.Json.JsonProperty("jobYears", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int JobYears { get; set; }

        [Newtonsoft.Json.JsonProperty("payPeriodEndDay", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PayPeriodEndDay { get; set; }

        [Newtonsoft.Json.JsonProperty("gridCommandColumnWidth", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int GridCommandColumnWidth { get; set; }

        [Newtonsoft.Json.JsonProperty("gridCommandColumnWidthNoText", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int GridCommandColumnWidthNoText { get; set; }

        [Newtonsoft.Json.JsonProperty("frozenDayColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? FrozenDayColor { get; set; }

        [Newtonsoft.Json.JsonProperty("ptDocumentsVirtualDirectory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PtDocumentsVirtualDirectory { get; set; }

        [Newtonsoft.Json.JsonProperty("ptDocumentsVirtualDirectoryPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PtDocumentsVirtualDirectoryPath { get; set; }

        [Newtonsoft.Json.JsonProperty("nonWorkingDayColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NonWorkingDayColor { get; set; }

        [Newtonsoft.Json.JsonProperty("nonWorkingDayTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? NonWorkingDayTextColor { get; set; }

        [Newtonsoft.Json.JsonProperty("selectedCellColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SelectedCellColor { get; set; }

        [Newtonsoft.Json.JsonProperty("selectedCellTextColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? SelectedCellTextColor { get; set; }

        [Newtonsoft.Json.JsonProperty("hoverHighlightColor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? HoverHighlightColor { get; set; }

        [Newtonsoft.Json.JsonProperty("designNonWorkingDayCalendarId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DesignNonWorkingDayCalendarId { get; set; }

        [Newtonsoft.Json.JsonProperty("defaultDocumentObjectAdministrationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DefaultDocumentObjectAdministrationId { get; set; }

        [Newtonsoft.Json.JsonProperty("lastChanged", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long LastChanged { get; set; }
    }
}
