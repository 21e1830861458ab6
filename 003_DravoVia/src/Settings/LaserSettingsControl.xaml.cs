using System.Windows.Controls;

namespace DravoVia.Settings;

/// <summary>
/// Interaction logic for LaserSettingsControl.xaml
/// </summary>
public partial class LaserSettingsControl : UserControl
{
    public LaserSettingsControl()
    {
        InitializeComponent();
    }
}
