/*
 * Loads the erection dimension options bar, binds it to the given tool and keeps a typed reference
 * to that same tool.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class ErectionDimensionOptionsBar : OptionsBar {
        private ErectionDimensionTool Tool;
        public ErectionDimensionOptionsBar(ErectionDimensionTool tool) : base() {
            InitializeComponent();
            DataContext = tool;
            Tool = tool;
        }
        
    }
}
