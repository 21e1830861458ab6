/*
 * Loads the erection level dimension options bar and binds it to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {

    public partial class ErectionLevelDimensionOptionsBar : OptionsBar {
        public ErectionLevelDimensionOptionsBar(ErectionLevelDimensionTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
