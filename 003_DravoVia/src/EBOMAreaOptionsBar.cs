/*
 * Binds the EBOM area options bar to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {

    public partial class EBOMAreaOptionsBar: OptionsBar {
        public EBOMAreaOptionsBar(EBOMAreaTool tool): base() {
            // Assigned before the markup loads, so bindings can find the tool as soon as they are
            // created.
            DataContext = tool;
            InitializeComponent();
        }
    }

}
