/*
 * Window with no logic of its own beyond loading the components defined in its markup.
 */
using System.Windows;

namespace DravoVia.UI
{
    public partial class PieceLibraryWindow : Window
    {
        public PieceLibraryWindow()
        {
            InitializeComponent();
        }
    }
}
