/*
 * Holds a position, diameter, perspective flag and size with defaults of origin, 1, false and 1;
 * only property storage is shown, and no geometry is built here.
 */
namespace DravoVia.Geometry
{
    public class XcAxisSphere : XcGeometry
    {
        private bool perspective;
        public XcVector3 Position { get { return position; } set { position = value; } }
        public float Diameter { get { return diameter; } set { diameter = value; } }
        public bool Perspective { get { return perspective; } set { perspective = value; } }
        public float Size { get { return size; } set { size = value; } }

        private XcVector3 position = new XcVector3(0, 0, 0);
        private float diameter = 1f;
        private float size = 1f;

        public XcAxisSphere()
        {
        }
    }
}
