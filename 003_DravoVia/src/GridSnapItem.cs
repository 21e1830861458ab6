/*
 * Pairs a snap end point with its snap distance and has no logic.
 */
using DravoVia.Geometry;

namespace DravoVia
{
    public class GridSnapItem
    {
        public float SnapDistance;
        public XcVector3 EndPoint;
    }
}
