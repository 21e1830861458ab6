/*
 * Code-behind for a themed window: the constructor builds the XAML content and then applies the
 * theme, and the tab selection handler is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DravoVia.API;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for StructureBOMWindow.xaml
    /// </summary>
    public partial class StructureBOMWindow : Window
    {
        public StructureBOMWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }

        private void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }
    }
}
