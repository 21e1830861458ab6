/*
 * Code-behind for a WPF user control whose elements are all defined in its paired XAML markup; the
 * class adds no behaviour beyond building them.
 */
using System.Windows;
using DravoVia.API;
using DravoVia.UI;
using SystemColor = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia.Database;
using System.Windows.Threading;

using MsgBox = System.Windows.MessageBox;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaktionslogik für SWExporterToolWindow.xaml
    /// </summary>
    public partial class SWExporterToolWindow : System.Windows.Controls.UserControl
    {
        public SWExporterToolWindow() 
        {
            // Loads the markup and assigns its named elements, so any code added to this
            // constructor must come after this call.
            InitializeComponent();
        }
    }
}
