/*
 * Loads the flythrough options bar and binds its controls to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {

    public partial class FlythroughOptionsBar : OptionsBar {
        public FlythroughOptionsBar(FlythroughTool tool) : base() {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
