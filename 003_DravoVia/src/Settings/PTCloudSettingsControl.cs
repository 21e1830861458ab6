/*
 * Lets the user edit cloud connection settings held in a UserSettings object set as the
 * DataContext, choose between two mutually exclusive login modes and try a connection.
 * DataContext_Changed copies the settings into the controls and restores IsModified afterwards, so
 * filling the view leaves that flag as it was. ConnectButton_Click connects with a throwaway
 * service, reports the outcome through the main view model, keeps the reported login info and
 * disconnects. UpdateMicrosoftLoginInfo builds the label from that kept info, or from the app's
 * current service when it is a CyteRelCloudService.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.IdentityModel.Tokens;
using DravoVia.Database;

namespace DravoVia.Settings
{
    public partial class PTCloudSettingsControl : UserControl
    {
        string loginLabelText = "";
        /// <summary>
        /// Login info from the last connect attempt; while empty, the label falls back to the app's
        /// current cloud service.
        /// </summary>
        string loginInfo = "";

        public PTCloudSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the typed password into the settings; every handler here assumes the DataContext
        /// is a UserSettings, or the cast throws.
        /// </summary>
        private void ResetPassword(object sender, RoutedEventArgs e)
        {
            ((UserSettings)base.DataContext).PasswordPTCloud = PasswordBox.Password;
        }

        private void DataContext_Changed(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Saved before the control updates below and written back at the end, so the flag
            // keeps its value from before this handler ran.
            bool isModified = ((UserSettings)base.DataContext).IsModified;
            PasswordBox.Password = ((UserSettings)base.DataContext).PasswordPTCloud;
            if (((UserSettings)base.DataContext).IsPTCloud)
            {
                PTCGrid.IsEnabled = true;
                ConnectButton.IsEnabled = true;
            }
            else
            {
                PTCGrid.IsEnabled = false;
                ConnectButton.IsEnabled = false;
            }
            // Only one box is set here; the Checked handlers then clear the other box and set
            // which inputs are enabled.
            if (((UserSettings)base.DataContext).PTCUseMicrosoftLogin)
            {
                MSLoginCheckBox.IsChecked = true;
            }
            else
            {
                WebLoginCheckBox.IsChecked = true;
            }
            ((UserSettings)base.DataContext).IsModified = isModified;
            UpdateMicrosoftLoginInfo();
        }

        private void Unload(object sender, RoutedEventArgs e)
        {
            PTCGrid.IsEnabled = true;
            ConnectButton.IsEnabled = true;
        }

        /// <summary>
        /// DataContext_Changed enables these again when IsPTCloud is true.
        /// </summary>
        private void Load(object sender, RoutedEventArgs e)
        {
            PTCGrid.IsEnabled = false;
            ConnectButton.IsEnabled = false;
        }

        /// <summary>
        /// The four checkbox handlers keep the boxes opposite: web login enables the username and
        /// password fields and disables reset, while Microsoft login does the reverse.
        /// </summary>
        private void WebLoginChecked(object sender, RoutedEventArgs e)
        {
            MSLoginCheckBox.IsChecked = false;
            UserNameBox.IsEnabled = true;
            PasswordBox.IsEnabled = true;
            MSResetButton.IsEnabled = false;
        }

        private void WebLoginUnchecked(object sender, RoutedEventArgs e)
        {
            MSLoginCheckBox.IsChecked = true;
            UserNameBox.IsEnabled = false;
            PasswordBox.IsEnabled = false;
            MSResetButton.IsEnabled = true;
        }

        private void MSLoginChecked(object sender, RoutedEventArgs e)
        {
            WebLoginCheckBox.IsChecked = false;
            UserNameBox.IsEnabled = false;
            PasswordBox.IsEnabled = false;
            MSResetButton.IsEnabled = true;
        }

        private void MSLoginUnChecked(object sender, RoutedEventArgs e)
        {
            WebLoginCheckBox.IsChecked = true;
            UserNameBox.IsEnabled = true;
            PasswordBox.IsEnabled = true;
            MSResetButton.IsEnabled = false;
        }

        private async void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            // Disabled while the attempt runs so it cannot be started twice, and enabled again
            // once it finishes.
            ConnectButton.IsEnabled = false;
            loginInfo = "";
            var ptCloudService = new CyteRelCloudService();
            // Positional order as built here: URL, mode ("sso" when Microsoft login is on, else
            // "userpass"), tenant, username, password.
            string[] properties = new string[]
            {
                ((UserSettings)base.DataContext).PTCloudURL,  (((UserSettings)base.DataContext).PTCUseMicrosoftLogin ? "sso" : "userpass"), ((UserSettings)base.DataContext).TenantPTCloud, ((UserSettings)base.DataContext).UsernamePTCloud, ((UserSettings)base.DataContext).PasswordPTCloud
            };
            var data = await ptCloudService.ConnectAsync(properties);

            var result = data;
            if (result.Success)
            {
                MainWindowViewModel.Instance.DisplayMessage("Connected to cloud database.");
            }
            else
            {
                MainWindowViewModel.Instance.DisplayMessage("Connection failed.");
            }
            // Read before Disconnect so the label shows this attempt's account rather than the
            // app's service.
            loginInfo = ptCloudService.GetMicrosoftLoginInfo();
            ptCloudService.Disconnect();
            UpdateMicrosoftLoginInfo();
            ConnectButton.IsEnabled = true;
            return;
        }

        private void UpdateMicrosoftLoginInfo()
        {
            // Default text stays unless Microsoft login is on and info is found; for example, with
            // loginInfo empty and no cloud service, mLoginInfo stays "" and the default is shown.
            loginLabelText = "App is registered for Microsoft Authenticator use";
            if (((UserSettings)base.DataContext).PTCUseMicrosoftLogin)
            {
                string mLoginInfo = "";
                if (loginInfo.IsNullOrEmpty())
                {
                    CyteRelCloudService service = MainWindowViewModel.Instance.CyteRelManager.CyteRelService as CyteRelCloudService;
                    if (service != null)
                    {
                        mLoginInfo = service.GetMicrosoftLoginInfo();
                    }
                }
                else
                {
                    mLoginInfo = loginInfo;
                }
                if (!mLoginInfo.IsNullOrEmpty())
                {
                    loginLabelText = "User Logged In:\n" + mLoginInfo;
                }
            }
            MSLoginLabel.Text = loginLabelText;
        }

        private void MSReset_Click(object sender, RoutedEventArgs e)
        {
            // Skipped when the current service is not a cloud service; clearing loginInfo
            // afterwards makes the label read from that service again.
            CyteRelCloudService service = MainWindowViewModel.Instance.CyteRelManager.CyteRelService as CyteRelCloudService;
            if (service != null)
            {
                service.ResetMicrosoftCache();
            }
            loginInfo = "";
            UpdateMicrosoftLoginInfo();
        }
    }
}
