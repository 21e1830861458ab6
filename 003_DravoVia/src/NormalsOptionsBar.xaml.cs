using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class NormalsOptionsBar : DravoVia.UI.OptionsBar
    {
        public NormalsOptionsBar(NormalsTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }

    }
}
