/*
 * Window that only loads its layout and applies the current theme. It has no handlers and no
 * state.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ConnectingToPTWindow.xaml
    /// </summary>
    public partial class ConnectingToPTWindow : Window
    {
        public ConnectingToPTWindow()
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);
        }
    }
}
