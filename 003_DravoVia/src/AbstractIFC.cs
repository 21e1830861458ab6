// Tree image names of the crane view (ErectionManager.CraneModel.cs): an element, and a crane model of the crane tree.
// Each value is the member's own name, as in the program's constant holders.
namespace DravoVia
{
    public static class AbstractIFC
    {
        public static class eImgSource
        {
            public const string gxElement = "gxElement";
            public const string gxErection = "gxErection";
        }
    }
}
