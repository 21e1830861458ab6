using System.Windows;

namespace DravoVia;

public partial class AutoLaserWindow : Window
{
    /// <summary>
    /// Indicates whether the user chose to laser all steps (true) or just selected steps (false).
    /// </summary>
    public bool LaserAllSteps => btnAll.IsChecked == true;

    public AutoLaserWindow()
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
