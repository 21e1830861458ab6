using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;
using XceleRAYtor.Classes;
using XceleRAYtor_v1._7._3;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for ConversionControl.xaml
    /// </summary>
    public partial class ConversionControl : UserControl
    {
        public ConversionControl()
        {
            this.InitializeComponent();
        }
    }
}
