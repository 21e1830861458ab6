/*
 * Builds the options bar from its markup and binds it to the given GridTool.
 */
using System.Windows;
using System.Windows.Controls;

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
