/*
 * Builds the options bar, making the passed NorthTool the data context for its markup bindings.
 */
using System.Windows;

namespace DravoVia
{
    public partial class NorthOptionsBar : DravoVia.UI.OptionsBar
    {
        public NorthOptionsBar(NorthTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
