using System.Windows;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class MeshesOptionsBar : DravoVia.UI.OptionsBar
    {
        public MeshesOptionsBar(MeshesTool tool)
        {
            InitializeComponent();
            DataContext = tool;

        }

    }
}
