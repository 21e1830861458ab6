/*
 * Shows the metrics text held as the DataContext string, with one button that copies that text to
 * the clipboard and one that closes the window.
 */
using System.Windows;

namespace DravoVia.UI
{
    public partial class PerformanceMetricsWindow : Window
    {
        public PerformanceMetricsWindow(string data)
        {
            InitializeComponent();
            DataContext = data;
        }

        private void CopyBtn_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(DataContext.ToString());

        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
