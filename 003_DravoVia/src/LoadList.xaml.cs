/*
 * Asks how a load list should be exported. OK and Cancel close the window with a true or false
 * dialog result, and the caller reads ExportAllSteps to get the chosen scope.
 */
using System.Windows;
using DravoVia.UI;

namespace DravoVia;

/// <summary>
/// Interaction logic for LoadList.xaml
/// </summary>
public partial class LoadListExportWindow : Window
{
    /// <summary>
    /// True only when the button is checked; unchecked and indeterminate (null) both read as false.
    /// </summary>
    public bool ExportAllSteps => btnAllExport.IsChecked == true;

    public LoadListExportWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }
    private void Ok_Button_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    private void Cancel_Button_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
