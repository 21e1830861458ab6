using DravoVia.Geometry;

namespace DravoVia;

/// <summary>
/// Pairs an XcPoints geometry with two integer indices.
/// </summary>
public class SelectedXcPoints
{
    public XcPoints Points { get; set; } = default!;
    public int Index { get; set; }
    public int SelectionIndex { get; set; }
}
