using System.Windows;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class PointsOptionsBar : DravoVia.UI.OptionsBar
    {
        public PointsOptionsBar(PointsTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
