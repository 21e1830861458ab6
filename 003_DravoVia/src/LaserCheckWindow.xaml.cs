/*
 * Shows a LaserCheckWindow that uses the given LaserCheckTool as its binding source and applies
 * the current theme.
 */
using System.Windows;

namespace DravoVia;

/// <summary>
/// Interaction logic for LaserCheckWindow.xaml
/// </summary>
public partial class LaserCheckWindow : Window
{
    public LaserCheckWindow(LaserCheckTool tool)
    {
        InitializeComponent();
        DataContext = tool;
        GraphicsOptionsManager.ApplyTheme(this);
    }
}
