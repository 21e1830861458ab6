using System.Windows;
using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for ColorSettingsControl.xaml
    /// </summary>
    public partial class ColorSettingsControl : UserControl
    {
        public ColorSettingsControl() => this.InitializeComponent();
    }
}
