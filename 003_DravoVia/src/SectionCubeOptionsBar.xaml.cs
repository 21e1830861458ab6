/*
 * Loads the bar's markup and assigns the SectionCubeTool as data context, so the controls bind to
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class SectionCubeOptionsBar : DravoVia.UI.OptionsBar
    {
        public SectionCubeOptionsBar(SectionCubeTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
