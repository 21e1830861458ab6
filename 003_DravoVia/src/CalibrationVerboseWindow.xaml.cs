/*
 * Opens a window whose layout comes entirely from its XAML; the constructor only calls
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for CalibrationVerboseWindow.xaml
    /// </summary>
    public partial class CalibrationVerboseWindow : Window
    {
        public CalibrationVerboseWindow()
        {
            InitializeComponent();
        }
    }
}
