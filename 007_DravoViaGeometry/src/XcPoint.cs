namespace DravoVia.Geometry
{
    /// <summary>
    /// A point drawn as a node of a fixed size on screen (ScreenRadius pixels); it is hit when the cursor is within that radius
    /// </summary>
    public class XcPoint : XcGeometry
    {
        public XcVector3 Position { get; set; }
        public float ScreenRadius { get; set; } = GeomConstants.PointScreenRadius;

        /// <summary>
        /// The geometry this point is a node of, if any
        /// </summary>
        public XcGeometry ParentGeometry { get; set; }

        public eSelectionNodeType NodeType { get; set; } = eSelectionNodeType.Circle;

        public XcPoint()
        {
        }

        public XcPoint(XcVector3 position)
        {
            Position = position;
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            ext.AddPoint(useTransform ? XcVector3.TransformPosition(Position, Transform) : Position);
            return ext;
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            if (transformUtils == null)
                return null;

            XcVector3 world = XcVector3.TransformPosition(Position, Transform);
            XcVector3 screen = transformUtils.WorldToScreen(world);
            XcVector3 cursor = new XcVector3(x, y, 0);
            screen.Z = 0;
            if ((screen - cursor).Length > ScreenRadius)
                return null;

            return new HitInfo()
            {
                Geometry = this,
                HitPoint = world,
                Distance = (world - ray.Origin).Length
            };
        }
    }
}
