/*
 * WPF user control whose code-behind adds no behaviour; its content comes entirely from its
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using DravoVia.Laser;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for PredefinedRevisionControl.xaml
    /// </summary>
    public partial class PredefinedRevisionControl : UserControl
    {
        public PredefinedRevisionControl()
        {
            // Builds the markup-defined element tree; named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
