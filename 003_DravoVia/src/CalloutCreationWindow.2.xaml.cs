/*
 * Dialog that gathers callout text, a dashed-box flag and a line-weight index, themed and
 * positioned through the main view model. Callers read the public fields after the dialog closes
 * with a true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for CalloutCreationWindow.xaml
    /// </summary>
    public partial class CalloutCreationWindow : Window
    {
        /// <summary>
        /// These three fields are filled only when OK is pressed with non-empty text. Otherwise
        /// they keep their defaults of null, false and 0.
        /// </summary>
        public string Result;
        public bool DashedBox = false;
        public int SelectedLineWeight = 0;

        public CalloutCreationWindow(string startingValue, MainWindowViewModel mainVM)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            if (startingValue != null)
                inputBox.Text = startingValue;
            mainVM.SnapWindowLocation(this);

        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            // With empty text the fields stay untouched and DialogResult stays unset, so the
            // window just closes.
            if (!string.IsNullOrEmpty(inputBox.Text))
            {
                Result = inputBox.Text;
                DashedBox = dashBox.IsChecked.Value;
                SelectedLineWeight = lineWeightBox.SelectedIndex;
                this.DialogResult = true;
                this.Close();
            }
            this.Close();
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            inputBox.Focus();
        }
    }
}
