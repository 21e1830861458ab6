using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class SectionCubeOptionsBar : DravoVia.UI.OptionsBar
    {
        public SectionCubeOptionsBar(SectionCubeTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
