/*
 * Loads the bar's markup and sets the NormalsTool as the source its bindings read from.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class NormalsOptionsBar : DravoVia.UI.OptionsBar
    {
        public NormalsOptionsBar(NormalsTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }

    }
}
