/*
 * Shows a ShippingTool bound as the data context with the current theme applied, and detaches from
 * its owner window when closing.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class ShippingCalculatorWindow
    {
        ShippingTool shippingTool;

        public ShippingCalculatorWindow(ShippingTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = tool;
            this.shippingTool = tool;
            Closing += ShippingCalculatorWindow_Closing;
        }

        private void ShippingCalculatorWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every Closing, even one another handler cancels, so a cancelled close still
            // leaves the window without an owner.
            Owner = null;
        }
    }
}
