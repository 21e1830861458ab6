/*
 * Builds the bar from markup and binds its controls to the supplied MeshesTool instance.
 */
using System.Windows;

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
