/*
 * Loads the bar's markup and sets the SurfaceInfoTool as data context, so every binding in the
 * markup resolves against that tool.
 */
using System.Windows;
using static System.Net.Mime.MediaTypeNames;

namespace DravoVia
{

    public partial class SurfaceInfoOptionsBar : DravoVia.UI.OptionsBar
    {
        public SurfaceInfoOptionsBar(SurfaceInfoTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
