/*
 * Loads this options bar's markup and binds it to the given COG tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class COGOptionsBar: OptionsBar {
        public COGOptionsBar(COGTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
