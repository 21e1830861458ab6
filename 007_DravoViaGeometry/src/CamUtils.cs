/*
 * Classifies a camera as one of six axis-aligned views or as isometric, from its view direction.
 */
using System;

namespace DravoVia.Geometry
{
    public static class CamUtils
    {
        public static eView GetViewType(XcCamera camera)
        {
            XcVector3 v = camera.GetViewDirection();
            // Normalizing first makes the checks depend only on direction. Any direction that
            // GeomUtils.VectorEquals matches to none of the six unit axes falls through to
            // Isometric.
            v.Normalize();
            if (GeomUtils.VectorEquals(v, new XcVector3(1, 0, 0))) return eView.Left;
            if (GeomUtils.VectorEquals(v, new XcVector3(-1, 0, 0))) return eView.Right;
            if (GeomUtils.VectorEquals(v, new XcVector3(0, 1, 0))) return eView.Front;
            if (GeomUtils.VectorEquals(v, new XcVector3(0, -1, 0))) return eView.Back;
            if (GeomUtils.VectorEquals(v, new XcVector3(0, 0, 1))) return eView.Bottom;
            if (GeomUtils.VectorEquals(v, new XcVector3(0, 0, -1))) return eView.Top;
            return eView.Isometric;
        }
    }
}
