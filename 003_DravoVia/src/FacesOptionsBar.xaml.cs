/*
 * Loads the faces options bar markup and binds it to the given faces tool.
 */
using System.CodeDom;
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class FacesOptionsBar: OptionsBar {
        public FacesOptionsBar(FacesTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
