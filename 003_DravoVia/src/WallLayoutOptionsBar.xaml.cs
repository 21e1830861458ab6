using DravoVia.UI;

namespace DravoVia;

/// <summary>
///     Interaction logic for LayoutOptionsBar.xaml
/// </summary>
public partial class WallLayoutOptionsBar : OptionsBar
{
    public WallLayoutOptionsBar(ErectionWallLayoutTool tool)
    {
        InitializeComponent();
        DataContext = tool;
    }
}
