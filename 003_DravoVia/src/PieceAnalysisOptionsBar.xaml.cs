/*
 * Loads the markup and makes the given PieceAnalysisTool the data context, so its bindings resolve
 * against it.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    public partial class PieceAnalysisOptionsBar : DravoVia.UI.OptionsBar
    {
        public PieceAnalysisOptionsBar(PieceAnalysisTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }

    }
}
