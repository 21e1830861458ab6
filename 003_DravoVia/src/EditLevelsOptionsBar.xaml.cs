/*
 * Loads the level editing options bar and binds its controls to the given tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class EditLevelsOptionsBar : OptionsBar {
        public EditLevelsOptionsBar(EditLevelsTool tool) : base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
