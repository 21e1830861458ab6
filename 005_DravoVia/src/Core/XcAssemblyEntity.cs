// An assembly's item, a kind of XcEntity that another version of the program made; nothing makes one here. The free
// measure jig asks whether the selected item is one (to show an assembly's blocks for measuring).
namespace DravoVia.Core
{
    public class XcAssemblyEntity : XcEntity
    {
        public XcAssemblyEntity(XcDoc doc) : base(doc)
        {
        }
    }
}
