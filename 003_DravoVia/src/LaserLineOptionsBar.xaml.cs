using System.Windows;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class LaserLineOptionsBar : DravoVia.UI.OptionsBar
    {
        public LaserLineOptionsBar(LaserLineTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
