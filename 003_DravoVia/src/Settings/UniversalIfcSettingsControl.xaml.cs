/*
 * Code-behind for the IFC settings view; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for UniversalIfcSettingsControl.xaml
    /// </summary>
    public partial class UniversalIfcSettingsControl : UserControl
    {
        public UniversalIfcSettingsControl()
        {
            InitializeComponent();
        }
    }
}
