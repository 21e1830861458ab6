/*
 * Displays a BenchmarkTool's results by making the tool the window's data context; OK simply
 * closes the window without setting a dialog result.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class BenchmarkResultsWindow : Window
    {
        public BenchmarkResultsWindow(BenchmarkTool tool)
        {
            DataContext = tool;
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
