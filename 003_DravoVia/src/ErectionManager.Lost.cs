using System.Collections.Generic;
using DravoVia.Database;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// ErectionManager's refresh of the erection layer's markers and of the ribbon's toggles.
    /// </summary>
    public partial class ErectionManager
    {

        /// <summary>
        /// Draw or clear the coloured zone markers of the erection layer
        /// </summary>
        private void ShowHideMarkers()
        {
            CreateErectionLayer();
            MVM.Refresh();
        }

        /// <summary>
        /// The ribbon's toggles follow the manager's state: tell them after the document changed
        /// </summary>
        private void UpdateRibbon()
        {
            FirePropertyChanged(nameof(ShowColoredZones));
            FirePropertyChanged(nameof(IsShowingM));
        }
    }
}
