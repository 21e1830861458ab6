/*
 * Uses the main view model as its DataContext, so the XAML bindings work on that shared instance;
 * the button only closes the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for DocumentPropertiesWindow.xaml
    /// </summary>
    public partial class DocumentPropertiesWindow : Window
    {
        public DocumentPropertiesWindow(MainWindowViewModel mainVM)
        {
            InitializeComponent();
            DataContext = mainVM;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
