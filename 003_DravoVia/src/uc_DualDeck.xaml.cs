/*
 * A dialog that asks which part of a dual deck to act on. SelectedOption reads the toggle buttons,
 * and OK or Cancel sets DialogResult for a ShowDialog caller and then closes the window.
 */
using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    public partial class DualDeckWindow : Window
    {
        public eDualDeckOption SelectedOption
        {
            get
            {
                // Buttons are tested in this order, so the first checked one wins; if none is
                // checked, the result is Selected.
                if (btnPour1.IsChecked == true)
                    return eDualDeckOption.FirstPour;
                else if (btnPour2.IsChecked == true)
                    return eDualDeckOption.SecondPour;
                else if (btnTrusses.IsChecked == true)
                    return eDualDeckOption.Trusses;
                else
                    return eDualDeckOption.Selected;
            }
        }

        public DualDeckWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }

        private void onOkClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void onCancelClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
