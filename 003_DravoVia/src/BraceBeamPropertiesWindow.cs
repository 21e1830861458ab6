using DravoVia.Core;

namespace DravoVia
{
    /// <summary>
    /// The brace beam tool's properties window: the brace properties window (no page of its own was shipped).
    /// </summary>
    public class BraceBeamPropertiesWindow : BracePropertiesWindow
    {
        public BraceBeamPropertiesWindow(MainWindowViewModel mainVM, XcEntity braceBeam, BracingManager manager, BraceBeamTool tool)
            : base(mainVM, braceBeam, manager, tool)
        {
        }
    }
}
