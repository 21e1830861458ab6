namespace DravoVia.UI
{
    /// <summary>
    /// State of an SWExporterItem on its way through the exporter host.
    /// </summary>
    public enum eSWExporterItemStatus
    {
        Submitted,
        Exporting,
        Complete,
        Failed,
        Cancelled
    }

    /// <summary>
    /// Coordinate system an SWExporterItem is exported in.
    /// </summary>
    public enum eCoordinateSystem
    {
        Origin
    }
}
