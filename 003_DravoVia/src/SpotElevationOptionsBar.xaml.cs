/*
 * Loads markup only; with no data context set here, bindings use the inherited one.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class SpotElevationOptionsBar : DravoVia.UI.OptionsBar
    {

        public SpotElevationOptionsBar()
        {
            InitializeComponent();
        }

    }
}
