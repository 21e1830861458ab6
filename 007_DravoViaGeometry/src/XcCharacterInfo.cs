/*
 * Holds one character's position, size, and four-entry arrays of vertex and texture-coordinate
 * vectors.
 */
namespace DravoVia.Geometry
{
    public class XcCharacterInfo
    {
        public XcVector3 Position;
        public char Character;
        public float width;
        public float height;
        public XcVector3[] Vertecies = new XcVector3[4];
        public XcVector3[] TextureCoords = new XcVector3[4];
    }
}
