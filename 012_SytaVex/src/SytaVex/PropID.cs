namespace SytaVex
{
    /// <summary>
    /// Property paths and values of the laser service's property tree that ZlpClient sets and reads.
    /// </summary>
    public static class PropID
    {
        public const string TrueCommand = "true";
        public const string FalseCommand = "false";

        public const string CommandSetScanMode = "ScanParameters.ScanMode";
        public const string CommandSetScanType = "ScanParameters.IsIpRange";
        public const string CommandIPv4 = "ScanParameters.IPv4";
        public const string CommandActivate = "ScanParameters.StartScan";
        public const string CommandGetProjectorList = "ScanParameters.FoundProjectors";

        public const string CommandSelectPeripheral = "ProjectorControl.SelectedProjector";
        public const string CommandNetworkConnect = "ProjectorControl.NetworkConnect";
        public const string CommandInitializeDevice = "ProjectorControl.InitializeDevice";
        public const string CommandSetSelectedProjectorAction = "ProjectorControl.SelectedProjectorAction";
        public const string ActionDoActionOnSelectedProjector = "ProjectorControl.DoActionOnSelectedProjector";
        public const string ProjectorRelease = "release";
    }
}
