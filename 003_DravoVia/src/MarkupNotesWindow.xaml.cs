/*
 * Shows markup notes in a window whose OK button only closes it.
 */
using System.Windows;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MarkupNotesWindow.xaml
    /// </summary>
    public partial class MarkupNotesWindow : Window {
        public MarkupNotesWindow() {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }
    }
}
