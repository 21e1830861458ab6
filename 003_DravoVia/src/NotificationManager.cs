using System.IO;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Messages the main window shows once it is loaded.
    /// </summary>
    public class NotificationManager
    {
        private readonly MainWindowViewModel _mainVM;

        public NotificationManager(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
        }

        /// <summary>
        /// Empty when the settings were loaded; else says that the company settings folder they are read from
        /// is missing (the condition MainWindowViewModel.CheckCompanySettingsPath checks).
        /// </summary>
        public string LoadSettingsErrorMessage()
        {
            XcSettings settings = _mainVM.Settings;
            if (string.IsNullOrEmpty(settings.CustomPath) && !Directory.Exists(settings.UserSettings.CompanySettingsPath))
            {
                return ale.jnh("MainWindowViewModel.cs", 62195) + settings.UserSettings.CompanySettingsPath;
            }
            return string.Empty;
        }
    }
}
