using DravoVia.UI;

namespace DravoVia {
    public partial class CameraOptionsBar: OptionsBar {
        public CameraOptionsBar(CameraTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
