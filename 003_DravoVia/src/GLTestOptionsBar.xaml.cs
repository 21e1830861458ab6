/*
 * Loads the GL test options bar and binds it to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class GLTestOptionsBar: OptionsBar {
        public GLTestOptionsBar(GLTestTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
