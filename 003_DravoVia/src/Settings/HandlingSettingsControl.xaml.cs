/*
 * Code-behind for the handling settings view: it calls the bound HandlingSettings whenever
 * visibility changes, and colours each edited grid row by whether its formula text evaluates.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static DravoVia.Core.XcUtils;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for HandlingSettingsControl.xaml
    /// </summary>
    public partial class HandlingSettingsControl : UserControl
    {
        public HandlingSettingsControl()
        {
            InitializeComponent();
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // Returning early in the designer means the DataContext cast below never runs
                // there.
                return;
            }
            // IsVisibleChanged fires on both showing and hiding, so IsClosing is called each time.
            this.IsVisibleChanged += (q, w) =>
            {
                ((HandlingSettings)DataContext).IsClosing();
            };
        }

        private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var formula = (e.EditingElement as TextBox).Text.ToLower().Replace("abs(", "abs(");
            formula = formula.Replace("exp(", "abs(");
            formula = formula.Replace("x(", "abs(");
            formula = formula.Replace("val(", "abs(");
            // The span from the first to the last @ is removed inclusively, so "@w@*2" becomes
            // "*2"; a single @ stays in place.
            if (formula.Contains("@"))
            {
                int start = formula.IndexOf('@');
                int last = formula.LastIndexOf('@');
                if (start != last)
                {
                    formula = formula.Replace(formula.Substring(start, (last - start) + 1), "");
                }
            }
            // Eval serves only as a check: success restores the system text brush, and any
            // exception turns the row red.
            try
            {
                StringToFormula.Eval(formula);
                e.Row.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
            }
            catch
            {
                e.Row.Foreground = new SolidColorBrush(Colors.Red);
            }

        }
    }
}
