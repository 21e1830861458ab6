namespace DravoVia.IFC;

/// <summary>
/// Receives a percentage and a status text so long operations can report where they are.
/// </summary>
public delegate void ReportProgressDelegate(int percentProgress, string status);
