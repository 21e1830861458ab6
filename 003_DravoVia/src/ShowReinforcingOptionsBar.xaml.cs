using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class ShowReinforcingOptionsBar : DravoVia.UI.OptionsBar
    {
        public ShowReinforcingOptionsBar(ShowReinforcingTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
