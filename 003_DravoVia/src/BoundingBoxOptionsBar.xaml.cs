using DravoVia.UI;

namespace DravoVia {
    public partial class BoundingBoxOptionsBar: OptionsBar {
        public BoundingBoxOptionsBar(BoundingBoxTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
