/*
 * Code-behind for the conversion settings view. It only loads its XAML layout and has no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.UI;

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
