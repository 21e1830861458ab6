// The resource prefix of the tree image names AutoDimensionBuilder gives and compares ("Dimension.ico", "Rebar.ico" ...):
// the program names its tree images by bare file name (BraceTool, ReferencedDocsManager), so the prefix is empty.
namespace DravoVia.DatabaseLib
{
    public static class Globals
    {
        public const string RayRes = "";
    }
}
