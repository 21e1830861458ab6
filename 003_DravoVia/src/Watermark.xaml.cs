/*
 * Dialog for editing a watermark text. The Watermark property reads and writes the text box
 * directly. OK or Enter end the dialog with true, and Cancel ends it with false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DravoVia;

/// <summary>
/// Interaction logic for Watermark.xaml
/// </summary>
public partial class WatermarkWindow
{
    public string Watermark
    {
        get { return this.boxWatermark.Text; }
        set { this.boxWatermark.Text = value; }
    }

    public WatermarkWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        // Focusing the box at construction lets the user type at once.
        this.boxWatermark.Focus();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult throws unless the window was opened with ShowDialog, and there it
        // already ends the modal loop before Close runs.
        DialogResult = true;
        Close();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }

    private void btnClearWatermark_Click(object sender, RoutedEventArgs e)
    {
        boxWatermark.Text = null;
    }

    private void boxWatermark_KeyDown(object sender, KeyEventArgs e)
    {
        // Pressing Enter in the text box confirms the dialog the same way the OK button does.
        if (e.Key == Key.Enter || e.Key == Key.Return)
        {
            DialogResult = true;
            Close();
        }
    }
}
