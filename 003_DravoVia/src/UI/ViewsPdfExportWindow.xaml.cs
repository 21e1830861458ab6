/*
 * Dialog bound to a ViewsManager. Its confirm handler closes the window with a true DialogResult,
 * so the caller of ShowDialog sees a confirmed result.
 */
using System.Windows;

namespace DravoVia.UI
{
    /// Interaction logic for ViewsPdfExportWindow.xaml.
    public partial class ViewsPdfExportWindow : Window
    {
        public ViewsPdfExportWindow(ViewsManager manager)
        {
            DataContext = manager;

            InitializeComponent();
        }

        public void ConfirmWindow(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
