/*
 * Code-behind for the surface info settings view; it only loads the XAML layout, with behavior
 * supplied through bindings.
 */
using System.Windows.Controls;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for SurfaceInfoSettingsControl.xaml
    /// </summary>
    public partial class SurfaceInfoSettingsControl : UserControl
    {
        #region Constructors---------------------------------------------------

        public SurfaceInfoSettingsControl()
        {
            InitializeComponent();
        }
        #endregion -------------------------------------------------------------
    }
}
