/*
 * Loads the dimension set options bar markup and binds its controls to the given tool.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {

    public partial class DimensionSetOptionsBar: OptionsBar {
        public DimensionSetOptionsBar(DimensionSetTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
