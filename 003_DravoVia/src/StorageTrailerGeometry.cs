// The geometry of a trailer's protocol item and of the trailer body under it, as the preset import finds them
// (ShippingTool.PresetImport.cs). Nothing else sets them apart from any other geometry group.
using DravoVia.Geometry;

namespace DravoVia;

public class StorageTrailerGeometry : XcGeometryGroup
{
}

public class StorageTrailerBaseGeometry : XcGeometryGroup
{
}
