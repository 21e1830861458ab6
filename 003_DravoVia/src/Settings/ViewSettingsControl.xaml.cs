using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for ViewSettingsControl.xaml
    /// </summary>
    public partial class ViewSettingsControl : UserControl
    {
        public ViewSettingsControl()
        {
            InitializeComponent();
        }
    }
}
