/*
 * Builds the bar from markup with the supplied PointsTool as source for its bindings.
 */
using System.Windows;

namespace DravoVia
{
    public partial class PointsOptionsBar : DravoVia.UI.OptionsBar
    {
        public PointsOptionsBar(PointsTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
