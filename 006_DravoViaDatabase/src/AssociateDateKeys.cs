namespace DravoVia.Database
{
    /// <summary>
    /// Keys of PtLoadListItem.AssociatedDates filled by the legacy backend; the program shows them as "Sequence Date " + key.
    /// </summary>
    public static class AssociateDateKeys
    {
        public const string MiscActAreaIn = "Area In";
        public const string MiscActAreaOut = "Area Out";
        public const string MiscActLoaded = "Loaded";
        public const string SSAComplete = "Complete";
        public const string SSAAllAssembled = "All Assembled";
        public const string SSAAllReadyToShip = "All Ready To Ship";
        public const string SSAAllWarehoused = "All Warehoused";
    }
}
