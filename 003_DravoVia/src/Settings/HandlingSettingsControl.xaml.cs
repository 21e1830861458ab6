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
                return;
            }
            this.IsVisibleChanged += (q, w) =>
            {
                ((HandlingSettings)DataContext).IsClosing();
            };
        }

        private void DataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var thing = (e.EditingElement as TextBox).Text.ToLower().Replace("abs(", "abs(");
            thing = thing.Replace("exp(", "abs(");
            thing = thing.Replace("x(", "abs(");
            thing = thing.Replace("val(", "abs(");
            if (thing.Contains("@"))
            {
                int start = thing.IndexOf('@');
                int last = thing.LastIndexOf('@');
                if (start != last)
                {
                    thing = thing.Replace(thing.Substring(start, (last - start) + 1), "");
                }
            }
            try
            {
                StringToFormula.Eval(thing);
                e.Row.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
            }
            catch
            {
                e.Row.Foreground = new SolidColorBrush(Colors.Red);
            }

        }
    }
}
