/*
 * WPF user control code-behind whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;
using DravoVia.Core;

namespace DravoVia.Settings
{
    public partial class BorderSettingsControl : UserControl
    {
        public BorderSettingsControl()
        {
            InitializeComponent();
        }
    }
}
