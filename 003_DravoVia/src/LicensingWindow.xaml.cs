/*
 * Code-behind for a licensing window that shares one view model, as its DataContext, with the XAML
 * bindings. It relays password input, the Enter key and window closing to that view model. Each
 * license toggle's Name is the key into the view model's Licenses and LicenseActivationStatus
 * dictionaries. Toggling awaits a create or remove call through the API client, reverts the toggle
 * if the resulting status disagrees, then raises a change notification.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DravoVia.API;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for LicensingWindow.xaml
    /// </summary>
    sealed partial class LicensingWindow : Window
    {
        private LicensingViewModel _LicensingViewModel;
        private XceleRAYtorClient _api;

        /// <summary>
        /// DataContext is assigned before InitializeComponent, so bindings created while the XAML
        /// loads already find the view model.
        /// </summary>
        internal LicensingWindow(LicensingViewModel licensingViewModel, XceleRAYtorClient api)
        {
            //  Initialize viewmodel, window properties and event listeners
            DataContext = licensingViewModel;
            _LicensingViewModel = licensingViewModel;
            _api = api;
            InitializeComponent();
            
        }

        void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password is not a bindable property, so every edit is copied into the
            // view model by hand.
            _LicensingViewModel.Password = PasswordBox.Password;
        }

        private void PasswordBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Restores the stored password when the box is shown again; a null stored value clears
            // the box.
            PasswordBox.Password = _LicensingViewModel.Password ?? "";
        }

        private void PasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Enter)
            {
                // Enter submits the login the same way the login command does, with no parameter.
                _LicensingViewModel.LoginCommand.DoExecute(null);
            }
        }

        private void LicensingWindow_Closing(object sender, CancelEventArgs e)
        {
            _LicensingViewModel.ClearCredentialsIfLoggedOut();
        }

        private async void Lic_Checked(object sender, RoutedEventArgs e)
        {
            if(sender is ToggleButton lic)
            {
                // lic.Name must exist as a key in Licenses, or this lookup throws.
                await SettingsHelper.UpdateLicenseActivationsCreateAsync(_api, _LicensingViewModel, _LicensingViewModel.Licenses[lic.Name]);
                // If activation did not succeed, the status stays false and the toggle is put back
                // to unchecked.
                if (!_LicensingViewModel.LicenseActivationStatus[lic.Name])
                {
                    lic.IsChecked = false;
                }
                // Replacing dictionary entries raises no notification, so the whole property is
                // announced to refresh the bindings.
                _LicensingViewModel.FirePropertyChanged("LicenseActivationStatus");
            }
        }
        private async void Lic_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is ToggleButton lic)
            {
                await SettingsHelper.RemoveLicenseActivationAsync(_api, _LicensingViewModel, _LicensingViewModel.Licenses[lic.Name]);
                // If removal did not take effect, the status stays true and the toggle is put back
                // to checked.
                if (_LicensingViewModel.LicenseActivationStatus[lic.Name])
                {
                    lic.IsChecked = true;
                }
                _LicensingViewModel.FirePropertyChanged("LicenseActivationStatus");
            }
        }
    }
}
