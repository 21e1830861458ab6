using System.Windows.Controls;

namespace DravoVia.Settings;

/// <summary>
/// Interaction logic for MeasurementSettingsControl.xaml
/// </summary>
public partial class MeasurementSettingsControl : UserControl
{
    public MeasurementSettingsControl()
    {
        InitializeComponent();
    }
}
