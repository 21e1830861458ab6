/*
 * Shows a bug report so the user can describe it. The constructor themes the window, binds the
 * report as DataContext and keeps a reference. The send handler copies the typed text into
 * ErrorDescription before closing, and each text change refreshes the character counter.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for BugReportWindow.xaml
    /// </summary>
    public partial class BugReportWindow : Window
    {
        BugReport br;
        public BugReportWindow(BugReport report)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            this.DataContext = report;
            br = report;
        }

        private void UserDescription_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Remaining count is MaxLength minus typed length; for example, MaxLength 500 with 120
            // typed gives "You can type 380 / 500".
            CharactersLeft.Text = "You can type " + (UserDescription.MaxLength - UserDescription.Text.Length).ToString()+" / " + UserDescription.MaxLength.ToString();
        }

        private void BugReportSend_Click(object sender, RoutedEventArgs e)
        {
            br.ErrorDescription = UserDescription.Text;
            this.Close();
        }

        private void BugReportSend_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }
    }
}
