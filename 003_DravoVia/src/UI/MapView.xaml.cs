/*
 * User control whose XAML bindings read from the MapViewJig passed in, which the constructor sets
 * as its DataContext.
 */
using System.Runtime;
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for MapView.xaml
    /// </summary>
    public partial class MapView : UserControl
    {
        public MapView(MapViewJig jig)
        {
            InitializeComponent();
            DataContext = jig;
        }
    }
}
