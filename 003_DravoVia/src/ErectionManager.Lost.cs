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
        private List<PtJob> drn = new List<PtJob>(); // jobs read from CyteRel for the selected pieces
        private byte[] drp; // texture of the crane's boom
        private string drq; // hash of that texture
        private byte[] drr; // texture of the crane's counterweight
        private string drs; // hash of that texture
        private XcColor drt = XcColor.Gray; // colour of the crane's model
        private int drx; // number the next crane gets
        private bool _showErection; // CreateErectionLayer draws nothing until set

        /// <summary>
        /// Draw or clear the coloured zone markers of the erection layer
        /// </summary>
        private void ShowHideMarkers()
        {
            _showErection = showColoredZones;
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
