/*
 * Loads the embed plan options bar and binds it to the given erection embed plan tool.
 */
using System.Windows.Controls;
using DravoVia.UI;

namespace DravoVia {
    public partial class EmbedPlanOptionsBar : OptionsBar {
        public EmbedPlanOptionsBar(ErectionEmbedPlanTool tool) : base() {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
