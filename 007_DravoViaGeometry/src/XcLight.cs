/*
 * Mutable struct with public fields, so each assignment copies position, color, intensity and
 * flag.
 */
namespace DravoVia.Geometry
{
    public struct XcLight
    {
        public XcVector3 position; // model space
        public XcColor color;
        public float intensity;
        public bool enabled;
    }
}
