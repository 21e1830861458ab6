/*
 * Loads the options bar for dividing laser entities, whose controls bind to the tool passed to the
 * constructor.
 */
using System.CodeDom;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DravoVia.UI;

namespace DravoVia {
    public partial class DivideLaserEntitiesOptionsBar : OptionsBar {
        public DivideLaserEntitiesOptionsBar(DivideLaserEntitiesTool tool): base() {
            InitializeComponent();
            DataContext = tool;
        }
    }

}
