using System.Windows;

namespace DravoVia;

/// <summary>
/// Shows the stack trace and error message in a window when
/// the program crashes.
/// </summary>
public partial class ViewCrashWindow
{
    public ViewCrashWindow(ViewCrashTool tool)
    {
        InitializeComponent();
        DataContext = tool;
    }
}
