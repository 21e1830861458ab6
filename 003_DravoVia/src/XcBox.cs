using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// An axis-aligned box: the bounds of a box mesh (Modeller.CreateBox) or of an extents, handed on where an extents
    /// is asked for.
    /// </summary>
    public class XcBox
    {
        public XcVector3 Min { get; }
        public XcVector3 Max { get; }

        public XcBox(XcExtents extents)
        {
            Min = new XcVector3(extents.MinX, extents.MinY, extents.MinZ);
            Max = new XcVector3(extents.MaxX, extents.MaxY, extents.MaxZ);
        }

        public XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            ext.AddPoint(Min);
            ext.AddPoint(Max);
            return ext;
        }

        public static implicit operator XcBox(XcMesh mesh) => mesh == null ? null : new XcBox(mesh.GetExtents(true));

        public static explicit operator XcBox(XcExtents extents) => extents == null ? null : new XcBox(extents);

        public static implicit operator XcExtents(XcBox box) => box?.GetExtents();
    }
}
