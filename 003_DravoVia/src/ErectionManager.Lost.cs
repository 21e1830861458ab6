using System.Collections.Generic;
using DravoVia.Database;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// ErectionManager's state that the other pieces use under their obfuscated names.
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
