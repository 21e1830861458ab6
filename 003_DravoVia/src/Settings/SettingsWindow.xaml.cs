/*
 * A modal settings dialog: it loads a fresh XcSettings with keyboard shortcuts, publishes it
 * through static properties and binds it as the DataContext. OK updates the main view model's
 * open-file header and saves. Cancel closes without saving. Any other close prompts if the user
 * settings were modified, and can be cancelled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;
using DravoVia;
using DravoVia.Laser;
using DravoVia.Graphics;
using DravoVia.UI;

namespace DravoVia.Settings
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// Static properties pointing at the most recently constructed window and its settings;
        /// each new window overwrites them.
        /// </summary>
        public static SettingsWindow Instance { private set; get; }
        public static XcSettings WorkingSettings { private set; get; }

        #region Construction / Destruction
        private XcSettings settings;
        MainWindowViewModel mainVM;

        public SettingsWindow(MainWindowViewModel mainVM)
        {
            Instance = this;
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);

            settings = new XcSettings();

            settings.Load();
            settings.LoadKeyboardShortcutSettings();

            this.mainVM = mainVM;
            // AutoStepsSettings is given the whole settings object so it can reach its sibling
            // settings.
            settings.AutoStepsSettings.WorkingSettings = settings;

            WorkingSettings = settings;
            DataContext = settings;
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Closes without setting DialogResult, so Window_Closing applies the unsaved-changes
        /// prompt.
        /// </summary>
        private void BeginningEdit_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is set before Close, so Window_Closing skips the prompt for an OK
            // close.
            DialogResult = true;

            if (settings.UserSettings.ReadOnlyIFC)
            {
                mainVM.OpenFileHeader = "Open";
            }
            else
            {
                mainVM.OpenFileHeader = "New...";
            }

            settings.Save();
            Close();
        }

        /// <summary>
        /// Cleanup runs on every close. The prompt runs only when DialogResult is still null, and
        /// answering No keeps the window open.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            WorkingSettings?.HandlingSettings?.Cleanup();

            // If window closed via btn
            if (DialogResult != null)
                return;

            // If window closed via window's close btn or exit button
            if (settings.UserSettings.IsModified &&
                mainVM.Settings.PromptForSettingsCancelChanges() == MessageBoxResult.No)
            {
                e.Cancel = true;
            }
        }
        #endregion

        private void GeneralSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
