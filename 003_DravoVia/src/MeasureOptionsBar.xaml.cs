/*
 * Loads the markup, then sets the MeasureTool as data context so its bindings resolve against it.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{

    public partial class MeasureOptionsBar : DravoVia.UI.OptionsBar
    {
        public MeasureOptionsBar(MeasureTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
