/*
 * Builds a WPF user control whose layout comes entirely from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Laser;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for AutoExporterSettings.xaml
    /// </summary>
    public partial class AutoExporterSettings : UserControl
    {

        public AutoExporterSettings()
        {
            // Named XAML elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
