/*
 * Names two planes with codes 1 and 2; zero, the enum's default value, matches neither.
 */
namespace DravoVia.SytaVex
{
    public enum ReferencePlane
    {
        PLANE_YZ = 1,
        PLANE_XZ = 2
    }
}
