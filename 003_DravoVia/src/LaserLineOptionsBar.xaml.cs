/*
 * Loads the bar's markup; its bindings then resolve against the passed LaserLineTool.
 */
using System.Windows;

namespace DravoVia
{
    public partial class LaserLineOptionsBar : DravoVia.UI.OptionsBar
    {
        public LaserLineOptionsBar(LaserLineTool tool)
        {
            InitializeComponent();
            DataContext = tool;
        }
    }
}
