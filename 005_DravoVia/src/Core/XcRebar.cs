// A rebar's item, a kind of XcEntity that another version of the program made; nothing makes one here. The measure
// jig asks whether the selected item is one (to show the rebars for measuring).
namespace DravoVia.Core
{
    public class XcRebar : XcEntity
    {
        public XcRebar(XcDoc doc) : base(doc)
        {
        }
    }
}
