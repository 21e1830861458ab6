/*
 * Displays a given string in a text box, set once at construction, and closes when the close
 * handler fires.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for RichTextWindow.xaml
    /// </summary>
    public partial class RichTextWindow
    {
        public RichTextWindow(string textToShow)
        {
            InitializeComponent();
            textBox.Text = textToShow;
        }

        private void close(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
