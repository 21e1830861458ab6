/*
 * Legend control that binds its markup to the given document and then applies the current graphics
 * theme to itself.
 */
using System.Windows.Controls;
using DravoVia.Core;

namespace DravoVia.UI
{
    public partial class SurfaceInfoLegendControl : UserControl
    {
        public SurfaceInfoLegendControl(XcDoc doc)
        {
            InitializeComponent();
            this.DataContext = doc;

            GraphicsOptionsManager.ApplyTheme(this);
        }
    }
}
