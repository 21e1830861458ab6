/*
 * Loads the default options bar and binds it to the main window view model instead of a tool.
 */
using System.Windows;
using DravoVia.UI;

namespace DravoVia {
    public partial class DefaultOptionsBar : OptionsBar {
        public DefaultOptionsBar(MainWindowViewModel mainVM) {
            InitializeComponent();
            DataContext = mainVM;
        }
    }

}
