using DravoVia.UI;

namespace DravoVia
{
    // Members of the erection manager that the other pieces call and none declares.
    public partial class ErectionManager : ViewModelBase
    {
        // Draw or clear the coloured zone markers of the erection layer.
        private void ShowHideMarkers()
        {
            CreateErectionLayer();
            MVM.Refresh();
        }

        // The ribbon's toggles follow the manager's state: tell them after the document changed.
        private void UpdateRibbon()
        {
            FirePropertyChanged(nameof(ShowColoredZones));
            FirePropertyChanged(nameof(IsShowingM));
        }
    }
}
