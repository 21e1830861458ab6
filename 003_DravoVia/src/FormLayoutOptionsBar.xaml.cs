/*
 * Loads the form layout options bar and binds its controls to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class FormLayoutOptionsBar: OptionsBar {
        public FormLayoutOptionsBar(FormLayoutTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
