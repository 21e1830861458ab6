using DravoVia.UI;

namespace DravoVia;

/// <summary>
///     Interaction logic for SurveyOptionsBar.xaml
/// </summary>
public partial class SurveyOptionsBar : OptionsBar
{
    public SurveyOptionsBar(SurveyTool tool)
    {
        InitializeComponent();
        DataContext = tool;
    }
}
