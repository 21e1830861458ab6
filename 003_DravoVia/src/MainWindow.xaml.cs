/*
 * Hosts the application's main ribbon window. The constructor builds an OpenGL graphics control
 * and a view model that becomes the data context, and the handlers below do their work through
 * that view model. On load, the window checks online for a newer beta build, shows any
 * settings-load error and starts plugin assemblies found beside the executable. Ribbon load shows
 * release notes when the running version is newer than the one stored on disk. Key presses are
 * matched against configurable shortcut items; closing prompts to save, stops projection, saves
 * settings, awaits license disposal and then shuts the application down, and a dispatcher
 * exception opens one bug report.
 */
using Fluent;
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using DravoVia.Settings;
using DravoVia.UI;
using MessageBox = System.Windows.MessageBox;
using Key = System.Windows.Input.Key;
using MenuItem = System.Windows.Controls.MenuItem;
using ContextMenu = System.Windows.Controls.ContextMenu;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Assigned only after the graphics control is created, so it stays null when graphics
        /// setup fails; Window_Closing checks for that case.
        /// </summary>
        MainWindowViewModel viewModel;
        /// <summary>
        /// Latched by the first unhandled-exception report so that exceptions raised afterwards,
        /// including any thrown by the reporting itself, return at once instead of opening more bug
        /// reports.
        /// </summary>
        bool closing = false;
        /// <summary>
        /// Set from StopSytaVex during Window_Closing and read in Window_Closed to decide whether
        /// the process is killed outright.
        /// </summary>
        bool killApplication = false;

        /// <summary>
        /// Static, so listeners can subscribe without holding a reference to the window; it is
        /// raised with null event data on every location change.
        /// </summary>
        public static event EventHandler MainWindowMoved;

        Logger logger = LogManager.GetCurrentClassLogger();

        PrintDocument document = new PrintDocument();

        public MainWindow()
        {
            // Hooked before any other setup, so the bug-report handler is in place from the start
            // of the window's lifetime.
            Application.Current.DispatcherUnhandledException += AppDispatcherUnhandledException;

            Stopwatch stopWatch = Stopwatch.StartNew();

            InitializeComponent();

            IXcGraphics graphics = new XcGraphicsOpenGL();
            try
            {
                // The element created by the engine becomes the host's content, and that same
                // element is handed to the view model below.
                graphicsControl.Content = graphics.CreateGraphicsControl();
            }
            catch (Exception ex)
            {
                string message = "Cannot setup graphics engine: " + ex.Message;
                UsageReportUtils.AddRecord(UsageReportUtils.Init_Graphics, message);

                // Nothing will work without graphics, time to bail!
                logger.Fatal(message);
                // Returning here leaves viewModel and DataContext unset, which is the null case
                // Window_Closing guards against.
                Application.Current.Shutdown();
                return;
            }
            UsageReportUtils.AddRecord(UsageReportUtils.Init_Graphics, $"01 Setup graphics engine: {stopWatch.ElapsedMilliseconds} ms");
            UsageReportUtils.GLControlInitialized = true;

            // The view model receives the hosted graphics element, the engine that created it and
            // a dialog service.
            viewModel = new MainWindowViewModel(graphicsControl.Content as FrameworkElement, graphics, new DravoVia.UI.DialogService(), null);

            stopWatch.Restart();
            UsageReportUtils.AddRecord(UsageReportUtils.Init_Graphics, $"02 Setup view model bindings: {stopWatch.ElapsedMilliseconds} ms");
            stopWatch.Stop();

            DataContext = viewModel;
        }

        /// <summary>
        /// Builds a bug report from the exception, shows it through the view model, records the
        /// exception and an application-close event, then pauses this thread for one second. It
        /// does not set e.Handled, so WPF applies its default handling once the handler returns.
        /// </summary>
        void AppDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            if (closing)
            {
                return;
            }
            // Set before any reporting work so re-entry during this handler is ignored.
            closing = true;

            try
            {
                logger.Fatal(e.Exception, e.Exception.Message);

                BugReport report = new(viewModel);
                report.Exception = e.Exception;
                report.ErrorMessage = e.Exception.Message;

                // Display the bug report UI
                viewModel.DisplayBugReportWindow(report);
                UsageReportUtils.AddRecord(UsageReportUtils.CATEGORY_EXCEPTIONTHROWN, report.ErrorDescription + " - " + report.Exception);
                UsageReportUtils.AddSelectionRecord(UsageReportUtils.MachineId_Application_Close);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                // A failure while reporting is only logged; closing stays true, so no second
                // report is attempted.
                logger.Fatal(ex, ex.Message);
            }
        }

        /// <summary>
        /// Runs the update check first, and that check can shut the application down when the user
        /// installs a new build; then any settings-load error, plugin loading and the laser combo
        /// box setup follow in that order.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CheckForNewVersion();
            // A null or empty message means settings loaded without error and nothing is shown.
            if (!string.IsNullOrEmpty(viewModel.NotificationManager.LoadSettingsErrorMessage()))
            {
                viewModel.DisplayMessage(viewModel.NotificationManager.LoadSettingsErrorMessage());
            }
            LoadPlugins();

            viewModel.ProjectionManager.LaserComboboxLoaded();
        }

        /// <summary>
        /// Only users who opted into beta builds query the server. The machine's DNS domain decides
        /// usage reporting: opted-in machines record the check unless they are in one fixed domain,
        /// and machines that have not opted in record only when they are in that domain.
        /// </summary>
        void CheckForNewVersion()
        {
            logger.Info("Checking online update");

            // The machine's DNS domain name, compared below against a fixed domain.
            var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            if (viewModel.Settings.GeneralCompanySettings.OptIntoBeta)
            {
                if (domainName != "ralvotiausa.com") // don't report office computers
                {
                    UsageReportUtils.AddRecord(UsageReportUtils.Init_Checking_Update, "");
                }
                // Create a System.Net.Http.HttpClient to make the required request
                string latestVersionString;
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        // Waits synchronously for the response; any exception, including one
                        // wrapped by Result, leaves the string null so the check ends quietly.
                        latestVersionString = client.GetStringAsync("https://s.ralvotiausa.com/XLApi/GetLatestBetaVersion").Result;
                    }
                    catch (Exception ex)
                    {
                        latestVersionString = null;
                        logger.Error(ex, "Can't access latest version information, app");
                    }
                }


                if (string.IsNullOrEmpty(latestVersionString)) // No internet, etc
                {
                    return;
                }

                // Text that Version cannot parse, such as a string containing letters, ends the
                // check with no message.
                if (!Version.TryParse(latestVersionString, out Version latestVersion))
                {
                    return;
                }
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // If the latest version is greater than the current version, show message to user
                if (latestVersion > currentVersion)
                {
                    logger.Info("Newer version available. Current version is " + currentVersion + ". The newly released version is " + latestVersion);

                    if (MessageBox.Show("A newer version is available, would you like to install it now?" + Environment.NewLine + Environment.NewLine +
                                       "Current version: " + currentVersion + Environment.NewLine +
                                       "New version:" + latestVersion,
                                       "Update", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        // The window is given the download-link endpoint and the file name to save
                        // under, and it runs modally, owned by the application's main window.
                        DownloadProgressWindow downloadProgressWindow = new DownloadProgressWindow("https://s.ralvotiausa.com/XLApi/GetLatestBetaDownloadLink", "RalvotiaLaserSetup.exe");
                        downloadProgressWindow.Owner = Application.Current.MainWindow;
                        downloadProgressWindow.ShowDialog();
                        // When Result is set, its temporary file is launched through the shell and
                        // this application shuts down; a null Result skips installing.
                        if (downloadProgressWindow.Result != null)
                        {
                            Process.Start(new ProcessStartInfo(downloadProgressWindow.Result.TempFilePath) { UseShellExecute = true });
                            System.Windows.Application.Current.Shutdown();
                        }
                    }
                }
            }
            // Records the check as skipped, but only for machines in the fixed domain that have
            // not opted in.
            if (!viewModel.Settings.GeneralCompanySettings.OptIntoBeta && domainName == "ralvotiausa.com")
            {
                UsageReportUtils.AddRecord(UsageReportUtils.Init_Checking_Update_Not_Optin, "");
            }
        }

        /// <summary>
        /// Scans every immediate subfolder of the plugins folder beside the executable; files
        /// directly in that folder or nested deeper are not examined. Each DLL is loaded, and every
        /// type implementing an interface named IXcPlugin is either started or, when its assembly
        /// version is below the application's file version, listed as outdated. Two dialogs at the
        /// end report assemblies whose types could not be loaded and outdated plugins.
        /// </summary>
        void LoadPlugins()
        {
            string pluginPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\plugins";
            if (!Directory.Exists(pluginPath))
            {
                return;
            }

            string[] pluginFolders = Directory.GetDirectories(pluginPath);
            string pluginName;
            Dictionary<string, Version> oldPluginVersions = new Dictionary<string, Version>();
            List<string> failedAssemblies = new List<string>();
            string appVersion = null;
            foreach (string folder in pluginFolders)
            {
                foreach (string dll in Directory.GetFiles(folder))
                {
                    // Upper-casing makes the extension test case-insensitive, so "Tool.Dll" is
                    // accepted.
                    if (dll.ToUpper().EndsWith(".DLL"))
                    {
                        pluginName = Path.GetFileNameWithoutExtension(dll);
                        Assembly assembly = null;
                        try
                        {
                            // Files that fail to load as assemblies are skipped silently and,
                            // unlike type-loading failures, do not appear in any dialog.
                            assembly = Assembly.LoadFile(dll);
                        }
                        catch
                        {
                            continue;
                        }

                        if (assembly == null)
                        {
                            continue;
                        }

                        Type[] types;
                        try
                        {
                            // GetTypes throws when types in the assembly cannot be loaded, for
                            // example when a dependency cannot be resolved; the file name is then
                            // listed in the first dialog.
                            types = assembly.GetTypes();
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex, "Cannot load types from plugin " + assembly.FullName);
                            failedAssemblies.Add(Path.GetFileName(dll));
                            continue;
                        }

                        // On each Type in this assembly 
                        foreach (Type type in types)
                        {
                            // Check if it implements the IXcPlugin interface
                            if (type.GetInterface("IXcPlugin") != null)
                            {
                                try
                                {
                                    Version assemblyVersion = assembly.GetName().Version;
                                    // The application version comes from the executable's file
                                    // version, not its assembly version, and it is recomputed for
                                    // each plugin type. A format error here falls to the outer
                                    // catch, which writes it to the crash log.
                                    Version appVersionObject = new Version(FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName).FileVersion);
                                    pluginName = type.Name;
                                    // Captured once from the first plugin type seen, so it is
                                    // already set whenever an outdated plugin is recorded and can
                                    // be shown in the header below.
                                    if (appVersion == null)
                                    {
                                        appVersion = appVersionObject.ToString();
                                    }
                                    if (appVersionObject > assemblyVersion)
                                    {
                                        try
                                        {
                                            // This instance is created only to read DisplayName;
                                            // if construction fails or the type does not cast, the
                                            // null result throws and the type name is used
                                            // instead.
                                            pluginName = (Activator.CreateInstance(type) as IXcPlugin).DisplayName;
                                        }
                                        catch
                                        {
                                            pluginName = type.Name;
                                        }
                                        if (!oldPluginVersions.ContainsKey(pluginName))
                                        {
                                            oldPluginVersions.Add(pluginName, assemblyVersion);
                                        }
                                        else if (oldPluginVersions[pluginName] > assemblyVersion)
                                        {
                                            oldPluginVersions[pluginName] = assemblyVersion;
                                        }
                                        continue;
                                    }

                                    try
                                    {
                                        // A second, separate instance is created and started; if
                                        // construction or Start throws, the plugin is skipped with
                                        // no log entry and no usage record.
                                        IXcPlugin plugin = Activator.CreateInstance(type) as IXcPlugin;
                                        plugin.Start(this, viewModel);

                                        UsageReportUtils.AddRecord(UsageReportUtils.Init_Plugin_Loaded, $"{plugin} version {assembly.GetName().Version}");
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch (Exception ex) { LogExceptionCaught(ex); }
                            }
                        }
                    }
                }
            }

            // Both dialogs appear only after every folder has been scanned, and each blocks until
            // the user closes it.
            if (failedAssemblies.Count > 0)
            {
                ListWindow listWindow = new ListWindow() { Items = failedAssemblies, Header = "Plugin failed to load. That plugin might be designed for a newer version of Ralvotia laser." };
                listWindow.ShowDialog();
            }

            if (oldPluginVersions.Count > 0)
            {
                ListWindow listWindow = new ListWindow();
                List<string> failedPluginList = new List<string>();
                foreach (KeyValuePair<string, Version> plugin in oldPluginVersions)
                {
                    failedPluginList.Add(plugin.Value?.ToString() + " - " + plugin.Key);
                }
                // The header switches between singular and plural wording and includes the
                // application version captured during the scan.
                if (oldPluginVersions.Count == 1)
                {
                    listWindow.Header = "One plugin failed to load. That plugin is designed for a different version of Ralvotia software (Laser v" + appVersion + ").";
                }
                else
                {
                    listWindow.Header = "Plugins failed to load. Those plugins are designed for a different version of Ralvotia software (Laser v" + appVersion + ").";
                }
                listWindow.Items = failedPluginList;
                listWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Appends one line to CrashReports.txt, a path relative to the current working directory.
        /// The line holds the user name (stored in machineName), the local short date and time, and
        /// the exception text flattened onto one line. Any failure to write is ignored, so logging
        /// never throws to the caller.
        /// </summary>
        public void LogExceptionCaught(Exception ex)
        {
            try
            {
                using (StreamWriter writer = File.AppendText("CrashReports.txt"))
                {
                    string machineName = Environment.UserName;
                    string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                    // Newlines are removed, then triple spaces: "boom" + newline + "   at X.Y()"
                    // becomes "boomat X.Y()".
                    string exceptionMessage = ex.ToString().Replace(Environment.NewLine, "").Replace("   ", "");
                    writer.WriteLine(machineName + " " + date + " " + exceptionMessage);
                }
            }
            catch
            {
            }
        }

        void MarkupsCloseClicked(object sender, EventArgs e)
        {
            viewModel.ShowMarkups = false;
        }

        void QCCloseClicked(object sender, EventArgs e)
        {
            viewModel.ShowQCPane = false;
        }

        /// <summary>
        /// Routes a key press to the view model. Every early return leaves e.Handled false:
        /// repeats, bare modifier or arrow keys, focus in a text box or rich text editor, and the
        /// fixed Space, Delete, Enter and Escape actions. Otherwise configured shortcut items are
        /// run, and the key is marked handled even when nothing matched.
        /// </summary>
        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat)
            {
                return;
            }

            // With Alt held, WPF reports Key.System and puts the real key in SystemKey, so Alt+F
            // is treated as F.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;

            // Modifier and arrow keys are not shortcuts on their own
            if (key == Key.LeftAlt || key == Key.RightAlt || key == Key.LeftCtrl || key == Key.RightCtrl || key == Key.LeftShift || key == Key.RightShift
                || key == Key.Up || key == Key.Down || key == Key.Right || key == Key.Left)
            {
                return;
            }

            // Let text editors handle their own keys
            IInputElement focusedElement = FocusManager.GetFocusedElement(this);
            if (focusedElement != null)
            {
                Type focusedType = focusedElement.GetType();
                if (focusedType != null)
                {
                    // The comparison is by exact type, so controls derived from TextBox, or other
                    // editable controls, do not take this exit.
                    if (focusedType == typeof(System.Windows.Controls.TextBox) || focusedType == typeof(RichTextEditor))
                    {
                        return;
                    }
                }
            }

            bool altDown = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
            bool ctrlDown = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            bool shiftDown = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

            // Unmodified Space opens the views window, but only while key bindings are enabled.
            if (key == Key.Space && !altDown && !ctrlDown && !shiftDown && viewModel.UseKeyBindings)
            {
                viewModel.ViewManager.ShowViewsWindow(false);
                return;
            }

            if (key == Key.Delete && !altDown && !ctrlDown && !shiftDown && viewModel.UseKeyBindings)
            {
                // Delete always runs the shortcut item named "Delete", whatever key that item is
                // bound to in settings.
                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(viewModel.Settings.KeyboardShortcutSettings.KeyboardSettingsItems.First(item => item.Name == "Delete"));
                return;
            }

            // Enter or Escape with any modifier held falls through to the configurable shortcut
            // matching below.
            if (key == Key.Enter || key == Key.Escape)
            {
                if (!altDown && !ctrlDown && !shiftDown && viewModel.UseKeyBindings)
                {
                    viewModel.CloseTools();
                    return;
                }
            }

            // Items are matched on the key's name, so F5 is compared as "F5". Every matching item
            // is tried, so several items bound to one key can each run.
            IEnumerable<KeyboardSettingItem> matchingItems = viewModel.Settings.KeyboardShortcutSettings.KeyboardSettingsItems.Where(item => item.Key == key.ToString());
            if (matchingItems.Any())
            {
                // Where is lazy, so the settings list is enumerated while commands execute; an
                // InvalidOperationException ends the loop quietly, and the key is still marked
                // handled.
                try
                {
                    foreach (KeyboardSettingItem item in matchingItems)
                    {
                        // Only the key binding toggle works while key bindings are off
                        if (!viewModel.UseKeyBindings && item.Name != "Toggle Key Bindings")
                        {
                            continue;
                        }

                        // The checks treat 0 as no modifier, 1 as Alt, 2 as Ctrl and 3 as Shift.
                        // Single-modifier items require the other two keys to be up, while
                        // two-modifier items test only the two named keys: Mod1 = 2 and Mod2 = 1
                        // fires for Ctrl+Alt and also for Ctrl+Alt+Shift. An item with no
                        // modifiers does nothing if any modifier is held.
                        if (item.Mod1 == 0 && item.Mod2 == 0 && !altDown && !ctrlDown && !shiftDown)
                        {
                            viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                        }
                        else if (item.Mod2 == 0)
                        {
                            if (item.Mod1 == 1 && altDown && !ctrlDown && !shiftDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                            else if (item.Mod1 == 2 && ctrlDown && !altDown && !shiftDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                            else if (item.Mod1 == 3 && shiftDown && !altDown && !ctrlDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                        }
                        else if (item.Mod2 == 1 && altDown)
                        {
                            if (item.Mod1 == 2 && ctrlDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                            else if (item.Mod1 == 3 && shiftDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                        }
                        else if (item.Mod2 == 2 && ctrlDown)
                        {
                            if (item.Mod1 == 1 && altDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                            else if (item.Mod1 == 3 && shiftDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                        }
                        else if (item.Mod2 == 3 && shiftDown)
                        {
                            if (item.Mod1 == 1 && altDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                            else if (item.Mod1 == 2 && ctrlDown)
                            {
                                viewModel.Settings.KeyboardShortcutSettings.ExecuteCommand(item);
                            }
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }

            // Stops the key press from bubbling further whether or not any item ran.
            e.Handled = true;
        }

        /// <summary>
        /// An async handler: the close is cancelled before the first await, because WPF reads
        /// e.Cancel when the handler yields. Shutdown is then requested manually once licenses are
        /// disposed. Cleanup order is tools, usage record, timers, projection, settings save and
        /// temporary files.
        /// </summary>
        async void Window_Closing(object sender, CancelEventArgs e)
        {
            // Null only when graphics setup failed in the constructor; the window then closes
            // without any cleanup.
            if (viewModel == null)
            {
                return;
            }

            // Returning false from the save prompt keeps the window open with nothing torn down.
            if (!viewModel.PromptForSave())
            {
                e.Cancel = true;
                return;
            }

            // Close any tools
            viewModel.CloseTools();

            // Log that we're shutting down
            UsageReportUtils.AddRecord(UsageReportUtils.MachineId_Application_Close, null);
            TimerUtils.ApplicationClosing();

            viewModel.ProjectionManager.StopProjection();
            viewModel.ProjectionManager.StopProjektor();

            // Its return value decides whether Window_Closed kills the process.
            killApplication = viewModel.ProjectionManager.StopSytaVex();

            // Detaches the handler attached in Ribbon_Loaded before settings are saved.
            Ribbon.QuickAccessToolBar.ItemsChanged -= QuickMenu_ItemsChanged;
            viewModel.Settings.Save();
            viewModel.CleanUpTempFiles();

            try
            {
                e.Cancel = true;

                // Close the license service
                await viewModel.DisposeLicenses();

                // Close our window
                this.Closing -= Window_Closing;
                Application.Current.Shutdown();
            }
            catch (Exception ex)
            {
                // If license disposal throws, e.Cancel stays true and the window remains open
                // after cleanup has already run.
                logger.Error(ex, "Error shutting down");
            }
        }

        /// <summary>
        /// Checks the quick-access item whose header matches the toggle button's text, applies the
        /// saved quick-access size, starts following quick-access changes, then checks for release
        /// notes.
        /// </summary>
        void Ribbon_Loaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is Ribbon ribbon))
            {
                return;
            }

            // Set the toggle button
            foreach (QuickAccessMenuItem item in ribbon.QuickAccessItems)
            {
                if (item.Header != null)
                {
                    if (item.Header.ToString() == UsageReportUtils.Button_Quick_Menu_Toggle)
                    {
                        item.IsChecked = true;
                    }
                }
            }

            viewModel.Settings?.UserSettings?.ApplyQuickAccessSizeSetting();
            Ribbon.QuickAccessToolBar.ItemsChanged += QuickMenu_ItemsChanged;
            CheckReleaseNotes();
        }

        // Show release notes if new version is detected
        void CheckReleaseNotes()
        {
            // Despite the variable's name, this path is read and written as a file holding the
            // last version for which notes were shown.
            string versionFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Xcelerator Laser\version";
            bool showReleaseNotes = false;
            Version lastCheckedVersion;
            Version currentVersion = new Version(FileVersionInfo.GetVersionInfo(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName).FileVersion);
            if (!File.Exists(versionFolder))
            {
                showReleaseNotes = true;
            }
            else
            {
                string content = File.ReadAllText(versionFolder);
                try
                {
                    lastCheckedVersion = Version.Parse(content);
                    if (currentVersion > lastCheckedVersion)
                    {
                        showReleaseNotes = true;
                    }
                }
                catch
                {
                    showReleaseNotes = true;
                }
            }

            if (showReleaseNotes)
            {
                // The version is stored before the notes load, so a failure while loading the
                // notes does not repeat them at the next start.
                File.WriteAllText(versionFolder, currentVersion.ToString());
                // Clears that user setting before the notes are displayed.
                viewModel.Settings.UserSettings.DoNotShowWindowForCyteRel = false;
                try
                {
                    viewModel.ReleaseNotes();
                }
                catch (IOException ex)
                {
                    logger.Error(ex, "Can't load release note file in MainWindow.");
                }
            }
        }

        void QuickMenu_ItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Re-applies the size setting whenever items are added to or removed from the
            // quick-access toolbar.
            viewModel.Settings?.UserSettings?.ApplyQuickAccessSizeSetting();
        }

        void MainWindow_LocationChanged(object sender, EventArgs e)
        {
            // Raised with null event data, so handlers must not rely on the arguments.
            MainWindowMoved?.Invoke(this, null);
        }

        void Window_Closed(object sender, EventArgs e)
        {
            if (killApplication)
            {
                // Kill ends the process at once, so nothing queued after the window closes gets to
                // run.
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// The sender is a context-menu item whose PlacementTarget is a recent-file menu entry, and
        /// that entry's DataContext holds the file path. A missing or empty path asks the user to
        /// pick a file. The item's header then selects the action.
        /// </summary>
        void RecentFileItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            ApplicationMenu menu = Ribbon.Menu as ApplicationMenu;
            string file = ((item.Parent as ContextMenu).PlacementTarget as MenuItem).DataContext as string;
            if (string.IsNullOrEmpty(file))
            {
                // Prompt the user to open file
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Ralvotia Laser Files (*.Xlas)|*.Xlas|All files (*.*)|*.*";
                dialog.ShowReadOnly = true;
                bool? result = dialog.ShowDialog();
                if (result != true)
                {
                    return;
                }

                file = dialog.FileName;
            }
            if (file == null)
            {
                return;
            }

            // Header is an object, so a case matches only when it is a string equal to that
            // constant.
            switch (item.Header)
            {
                case UsageReportUtils.RECENT_FILE_OPEN_IN_EXPLORER:   // Open containing folder
                    viewModel.OpenLocation(file);
                    // Opening a location or opening read-only closes the drop-down; bump, remove
                    // and clear close it and immediately reopen it, leaving it open.
                    menu.IsDropDownOpen = false;
                    break;

                case UsageReportUtils.RECENT_FILE_OPEN_IN_READ_ONLY:     // Open Read Only
                    viewModel.OpenInReadOnlyMode(file);
                    menu.IsDropDownOpen = false;
                    break;

                case UsageReportUtils.RECENT_FILE_BUMP_UP: // Bump up
                    viewModel.MoveRecentFileToTop(file);
                    menu.IsDropDownOpen = false;
                    menu.IsDropDownOpen = true;
                    break;

                case UsageReportUtils.RECENT_FILE_REMOVE:      // Remove
                    viewModel.RemoveRecentFile(file);
                    menu.IsDropDownOpen = false;
                    menu.IsDropDownOpen = true;
                    break;

                case "Clear all recent files":    // Remove All
                    viewModel.RemoveAllRecentFiles();
                    menu.IsDropDownOpen = false;
                    menu.IsDropDownOpen = true;
                    break;
            }
        }

        /// <summary>
        /// Closes the application menu, then opens the entry's path only if the save prompt allows
        /// it, honouring the read-only setting. The path goes to the shared view model instance
        /// rather than the viewModel field.
        /// </summary>
        void openRecentFileMenuItem_Click(object sender, RoutedEventArgs e)
        {
            string file = (sender as MenuItem).DataContext as string;
            (Ribbon.Menu as ApplicationMenu).IsDropDownOpen = false;
            if (viewModel.PromptForSave())
            {
                // Open the file
                MainWindowViewModel.Instance.OpenPath(file, viewModel.Settings.UserSettings.ReadOnlyIFC);

                FileInfo fileInfo = new FileInfo(file);
                DateTime fileAccessed = fileInfo.LastAccessTime;
                DateTime lastWriteTime = fileInfo.LastWriteTime;
                // The record joins the path with separator constants and the file's local
                // last-write and last-access times, read after the file was opened.
                string fileRecordString = fileInfo + UsageReportUtils.RECENT_FILE_FILEINFO + lastWriteTime.ToString() + UsageReportUtils.RECENT_FILE_FILEACCESS + fileAccessed.ToString();
                UsageReportUtils.AddRecord(UsageReportUtils.Button_RecentFile_OpenFile, fileRecordString);
            }
        }
    }
}
