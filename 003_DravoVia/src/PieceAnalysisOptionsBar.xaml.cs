using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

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
