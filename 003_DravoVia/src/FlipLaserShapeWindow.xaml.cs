/*
 * Window that loads its XAML layout and then applies the shared graphics theme.
 */
using System.Windows;
namespace DravoVia {
    /// <summary>
    /// Interaction logic for FlipLaserShapeWindow.xaml
    /// </summary>
    public partial class FlipLaserShapeWindow:Window {
        public FlipLaserShapeWindow() {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }
    }
}
