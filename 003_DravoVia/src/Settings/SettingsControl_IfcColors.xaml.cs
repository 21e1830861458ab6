/*
 * Code-behind for the IFC color settings control; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DravoVia.Settings
{
    public partial class IfcColorSettingsControl : UserControl
    {
        public IfcColorSettingsControl()
        {
            InitializeComponent();
        }
    }
}
