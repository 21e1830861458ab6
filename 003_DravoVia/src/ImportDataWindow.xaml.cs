/*
 * A themed dialog whose only code-behind action is cancelling: the cancel button reports a false
 * dialog result and closes the window.
 */
using System.Windows;
namespace DravoVia;

/// <summary>
/// Interaction logic for ImportDataWindow.xaml
/// </summary>
public partial class ImportDataWindow : Window
{
    public ImportDataWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
