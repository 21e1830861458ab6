using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class SpotElevationOptionsBar : DravoVia.UI.OptionsBar
    {

        public SpotElevationOptionsBar()
        {
            InitializeComponent();
        }

    }
}
