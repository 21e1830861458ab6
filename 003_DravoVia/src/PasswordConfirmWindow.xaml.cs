/*
 * Asks for a password and compares it with the one passed to the constructor using plain string
 * equality. ShowPasswordDialog shows the window modally and returns what btnOK_Click recorded:
 * true on a match and false otherwise. Closing without OK also returns false. Pressing Enter in
 * the password box runs the same check.
 */
using System.Windows;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for PasswordConfirmWindow.xaml
    /// </summary>
    public partial class PasswordConfirmWindow : Window
    {
        private string _mCorrectPassword = string.Empty;

        private bool? _resultreturn = false;

        public PasswordConfirmWindow(string pass)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            _mCorrectPassword = pass;
        }

        public bool? ShowPasswordDialog()
        {
            ShowDialog();
            return _resultreturn;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (txtPass.Password == _mCorrectPassword)
            {
                _resultreturn = true;
            }
            else
            {
                _resultreturn = false;
            }

            Close();
        }

        private void txtPass_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                btnOK_Click(null, null);
            }
        }
    }
}
