/*
 * Loads the explode levels options bar bound to the given tool, where three click handlers each
 * set one of the Z, X and Y sliders back to zero.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DravoVia.UI;

namespace DravoVia {
    public partial class ExplodeLevelsOptionsBar : OptionsBar {
        public ExplodeLevelsOptionsBar(ExplodeLevelsTool tool) : base() {
            InitializeComponent();
            DataContext = tool;
        }
        private void Button_Click(object sender, RoutedEventArgs e) {
            sldrZ.Value = 0;
        }
        private void Button_Click_1(object sender, RoutedEventArgs e) {
            sldrX.Value = 0;
        }
        private void Button_Click_2(object sender, RoutedEventArgs e) {
            sldrY.Value = 0;
        }
    }
}
