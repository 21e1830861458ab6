/*
 * Builds the piece text settings view from its XAML, then applies the current theme to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DravoVia.Settings
{
    public partial class PieceTextControl : UserControl
    {
        public PieceTextControl()
        {
            this.InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }
    }
}
