/*
 * Holds one named material: three colours defaulting to light gray, texture file names, and the
 * library path that mesh creation resolves texture names against.
 */
using DravoVia.Geometry;

namespace DravoVia
{
    public class Material
    {
        public string Name = string.Empty;
        public XcColor Ambient = XcColor.LightGray;
        public XcColor Diffuse = XcColor.LightGray;
        public XcColor Specular = XcColor.LightGray;
        public string LibraryPath;
        public int Illum;
        public string AmbientTexture;
        public string DiffuseTexture;
        public string SpecularTexture;
    }
}
