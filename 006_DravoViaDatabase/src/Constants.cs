namespace DravoVia.Database
{
    /// <summary>
    /// Column names of the legacy PTPour table (as its SELECT names them) and the description of the fill pour type.
    /// </summary>
    internal static class Constants
    {
        public const string PT_POUR_GUID_COLUMN = "Guid";
        public const string PT_POUR_BED_GUID_COLUMN = "BedGuid";
        public const string PT_POUR_JOB_GUID_COLUMN = "JobGuid";
        public const string PT_POUR_BEDJOB_GUID_COLUMN = "BedJobGuid";
        public const string PT_POUR_POUR_NUMBER_COLUMN = "PourNo";
        public const string PT_POUR_PLANNED_DATE_COLUMN = "PlannedDate";
        public const string PT_POUR_TYPE_GUID_COLUMN = "PourTypeGuid";
        public const string PT_POUR_TYPE_FILL_DESCRIPTION = "Fill";
    }
}
