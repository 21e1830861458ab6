using System.Windows;
using System.Windows.Controls;
using XceleRAYtor.Framework;
using static DravoVia.Framework.Languages;

namespace DravoVia
{
    public partial class ShippingOptionsBar : DravoVia.UI.OptionsBar
    {
        public ShippingOptionsBar(ShippingTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }

    }
}
