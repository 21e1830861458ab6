namespace svSystem.Util
{
    /// <summary>
    /// Image names (conversion types) of the formwork, shoring and bar items that DimensionPoints measures.
    /// </summary>
    public static class CommonStrings
    {
        public const string FormworkVBShim = "FormworkVBShim";
        public const string FormworkVBwEdge = "FormworkVBwEdge";
        public const string FormworkVBCurved = "FormworkVBCurved";
        public const string FormworkVBCurvedCorner = "FormworkVBCurvedCorner";
        public const string ShoreGridSW550x250cm = "ShoreGridSW550x250cm";
        public const string ShoreU80cm = "ShoreU80cm";
        public const string ShoreScaffoldH150 = "ShoreScaffoldH150";
        public const string ShoreScaffold90x75 = "ShoreScaffold90x75";
        public const string ShoreScaffold2Level = "ShoreScaffold2Level";
        public const string Shore_Stegoplast445 = "Shore_Stegoplast445";
        public const string Shore_Stegoplast600 = "Shore_Stegoplast600";
        public const string CatchCable = "CatchCable";
        public const string ConcreteBridging = "ConcreteBridging";
        public const string ConcretePlate = "ConcretePlate";
        public const string Ems = "Ems";
        public const string BarStraight = "BarStraight";
        public const string BarBent = "BarBent";
        public const string BarBundle = "BarBundle";
        public const string BarSpiral = "BarSpiral";
        public const string PaBasic = "PaBasic";
        public const string Pa6L = "Pa6L";
        public const string Pa9L = "Pa9L";
        public const string Pa12L = "Pa12L";
        public const string Pa18L = "Pa18L";
        public const string SystemCeilingElement = "SystemCeilingElement";
    }
}
