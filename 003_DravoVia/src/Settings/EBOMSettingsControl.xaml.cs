/*
 * Code-behind for a WPF user control whose constructor only builds its XAML-defined UI through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace DravoVia.Settings
{
    public partial class EBOMSettingsControl : UserControl
    {
        public EBOMSettingsControl()
        {
            InitializeComponent();
        }

        private void lstConnections_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
