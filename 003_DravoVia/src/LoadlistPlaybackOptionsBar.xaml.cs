using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{

    public partial class LoadlistPlaybackOptionsBar : DravoVia.UI.OptionsBar
    {
        public LoadlistPlaybackOptionsBar(LoadlistPlaybackTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }


    }
}
