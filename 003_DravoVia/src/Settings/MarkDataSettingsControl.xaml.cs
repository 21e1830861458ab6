using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for MarkDataSettingsControl.xaml
    /// </summary>
    public partial class MarkDataSettingsControl : UserControl
    {
        public MarkDataSettingsControl()
        {
            InitializeComponent();
        }
    }
}
