using System.Windows;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class NorthOptionsBar : DravoVia.UI.OptionsBar
    {
        public NorthOptionsBar(NorthTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
