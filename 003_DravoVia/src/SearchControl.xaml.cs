/*
 * Wraps a search text box; FocusOnText focuses it and selects all of its text, so typing replaces
 * the previous query.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SearchControl.xaml
    /// </summary>
    public partial class SearchControl : UserControl
    {
        public SearchControl()
        {
            InitializeComponent();
        }

        public void FocusOnText()
        {
            SearchBox.Focus();
            SearchBox.SelectAll();
        }
    }
}
