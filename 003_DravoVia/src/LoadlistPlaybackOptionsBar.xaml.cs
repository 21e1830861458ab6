/*
 * Builds the playback options bar and makes the given LoadlistPlaybackTool the source for every
 * markup binding.
 */
using System.Windows;
using System.Windows.Controls;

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
