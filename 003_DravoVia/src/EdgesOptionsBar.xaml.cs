/*
 * Loads the edges options bar markup and binds it to the given edges tool.
 */
using System.CodeDom;
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class EdgesOptionsBar : OptionsBar {
        public EdgesOptionsBar(EdgesTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
