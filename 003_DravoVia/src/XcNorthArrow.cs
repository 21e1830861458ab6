using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// The arrow to north the north tool leaves in the scene (layer XID.NorthArrow): the tool's arrow, turned as the
    /// user set it (its Transform, without the translation).
    /// </summary>
    public class XcNorthArrow : XcGeometryGroup
    {
        public XcNorthArrow()
        {
            XcMesh arrow = Modeller.Arrow(XcVector3.Zero, 1f, 0.8f);
            arrow.DrawColor = XcColor.Grey;
            Geometry.Add(arrow);
        }

        public override XcMatrix Transform
        {
            get { return base.Transform; }
            set
            {
                base.Transform = value;
                foreach (XcGeometry geom in Geometry)
                {
                    geom.Transform = value;
                }
            }
        }
    }
}
