using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{

    public partial class MeasureOptionsBar : DravoVia.UI.OptionsBar
    {
        public MeasureOptionsBar(MeasureTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
