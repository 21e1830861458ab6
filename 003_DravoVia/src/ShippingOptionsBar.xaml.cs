/*
 * Loads the markup, then makes the given ShippingTool the data context that the bar's bindings
 * read from.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class ShippingOptionsBar : DravoVia.UI.OptionsBar
    {
        public ShippingOptionsBar(ShippingTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }

    }
}
