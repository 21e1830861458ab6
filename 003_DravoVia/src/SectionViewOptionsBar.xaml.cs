using System.Windows;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{

    public partial class SectionViewOptionsBar : DravoVia.UI.OptionsBar
    {
        public SectionViewOptionsBar(SectionTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
