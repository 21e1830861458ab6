/*
 * Builds the bar from markup with the passed ShowReinforcingTool as the data context for all
 * bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class ShowReinforcingOptionsBar : DravoVia.UI.OptionsBar
    {
        public ShowReinforcingOptionsBar(ShowReinforcingTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
