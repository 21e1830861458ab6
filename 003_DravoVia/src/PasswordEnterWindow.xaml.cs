/*
 * Collects a new password that is typed twice. On each key release the OK button is enabled only
 * when both entries match, and its tooltip states why; Enter then accepts. ShowPasswordDialog
 * returns the confirmed text only when DialogResult is true, so cancelling or closing the window
 * yields an empty string.
 */
using System.Windows;
using System.Windows.Input;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for PasswordEnterWindow.xaml
    /// </summary>
    public partial class PasswordEnterWindow : Window
    {
        public PasswordEnterWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
        }

        private void txtPass_KeyUp(object sender, KeyEventArgs e)
        {
            // Two empty boxes also count as matching, so OK can accept an empty password.
            if (txtPass.Password != txtRePass.Password)
            {
                btnOK.IsEnabled = false;
                btnOK.ToolTip = "Make passwords match";
            }
            else
            {
                btnOK.IsEnabled = true;
                btnOK.ToolTip = "Confirm the entered password is correct";
            }

            if (e.Key == Key.Enter && btnOK.IsEnabled == true)
            {
                DialogResult = true;
                Close();
            }
        }

        public string ShowPasswordDialog()
        {
            return ShowDialog() == true ? txtRePass.Password : "";
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            txtRePass.Password = "";
            Close();
        }
    }
}
