using System.Windows;
using System.Windows.Controls;
using XceleRAYtor_v1._7._3;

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
