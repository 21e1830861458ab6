using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// A BOM's markups in a grid: the tabs of StructureBOMWindow (abomControl, bControl), whose columns BOMManager builds.
    /// </summary>
    public partial class BOMGridControl : UserControl
    {
        public BOMGridControl()
        {
            InitializeComponent();
        }
    }
}
