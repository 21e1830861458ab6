/*
 * Displays a CollisionTool bound as the data context and themed on construction. The OK button
 * only closes the window and saves nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for CollisionsWindow.xaml
    /// </summary>
    public partial class CollisionsWindow : Window
    {
        public CollisionsWindow(CollisionTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = tool;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
