using System.Windows.Controls;

namespace DravoVia.Settings;

/// <summary>
/// Interaction logic for LaserSettingsControlBeta.xaml
/// </summary>
public partial class LaserSettingsControlBeta : UserControl
{
    public LaserSettingsControlBeta()
    {
        InitializeComponent();
    }
}
