using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{

    public partial class GridOptionsBar : DravoVia.UI.OptionsBar
    {
        public GridOptionsBar(GridTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }


    }
}
