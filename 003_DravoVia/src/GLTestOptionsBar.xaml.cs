using ModelData;
using System.Windows.Controls;
using XceleRAYtor.Forms;
using XceleRAYtor.Tools;
using DravoVia.UI;

namespace DravoVia {
    public partial class GLTestOptionsBar: OptionsBar {
        public GLTestOptionsBar(GLTestTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
