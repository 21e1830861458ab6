/*
 * Shows a BOMManager as the window's data context after the theme is applied. When the window
 * closes it clears Owner, which detaches it from its owner window.
 */
using System.ComponentModel;
using System.Windows;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for PieceBOMWindow.xaml
    /// </summary>
    public partial class PieceBOMWindow : Window
    {
        private BOMManager _bomManager;

        public PieceBOMWindow(BOMManager manager)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = manager;
            _bomManager = manager;
            Closing += PieceBOMWindow_Closing;
        }

        private void PieceBOMWindow_Closing(object sender, CancelEventArgs e)
        {
            Owner = null;
        }
    }
}
