using System.Windows;

namespace DravoVia;

/// <summary>
/// Shows information about a tree item.
/// </summary>
public partial class TreeItemInfoWindow
{
    public TreeItemInfoWindow(MainWindowViewModel mainVM)
    { 
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);

        mainVM.SnapWindowLocation(this);
    }
}
