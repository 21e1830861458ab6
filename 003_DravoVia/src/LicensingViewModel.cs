/*
 * Keeps the signed-in account and the per-type licence activations shown in a licensing window.
 * The constructor builds an API client from a stored token, wires the login, refresh and logout
 * commands, and starts InitializeAsync. That loads an encrypted cache from the application-data
 * folder, refills the licence tables, and either validates the stored credentials online or,
 * within seven days of the last validation, restores cached activation flags offline.
 * ValidateLoginAsync, CheckActivationsAsync and LogoutAsync each hold the static LicenseSemaphore
 * while they run, so those three never overlap. SaveCache writes the state back, and
 * ReleaseActivationsAsync stops the refresh timer and deletes stale activations for this user and
 * machine.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DravoVia;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Core;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    internal sealed class LicensingViewModel : ViewModelBase
    {
        /// <summary>
        /// Every server call goes through this client, and its ClientStatus is half of the IsOnline
        /// test.
        /// </summary>
        private XceleRAYtorClient client;

        private Company activeCompany;

        private bool loggedIn;

        private bool canLogin;

        /// <summary>
        /// When true, IsOnline is false, SaveCache writes nothing, and InitializeAsync skips the
        /// seven-day offline grace path.
        /// </summary>
        private bool offlineMode;

        /// <summary>
        /// Created by StartRefreshTimer to call OnRefreshTimer every five minutes; disposed and
        /// cleared by ReleaseActivationsAsync.
        /// </summary>
        private System.Threading.Timer refreshTimer;

        /// <summary>
        /// Set while ShowWindow is checking or showing the window, so a second call returns at once
        /// instead of opening another dialog.
        /// </summary>
        private bool windowOpen;

        private LicensingWindow licensingWindow;

        private Command loginCommand;

        private Command refreshCommand;

        private Command logoutCommand;

        /// <summary>
        /// The next four dictionaries share one key scheme, the licence type's enum name, and
        /// ResetLicenses and ValidateLoginAsync rebuild them together so every key exists in all
        /// four.
        /// </summary>
        private Dictionary<string, License> licenses = new Dictionary<string, License>();

        /// <summary>
        /// Whether each licence type is activated on this computer; read by the visibility helpers
        /// and written into the cache by SaveCache.
        /// </summary>
        private Dictionary<string, bool> licenseActivationStatus = new Dictionary<string, bool>();

        private Dictionary<string, ObservableCollection<Activation>> licenseActivations = new Dictionary<string, ObservableCollection<Activation>>();

        private Dictionary<string, int> licenseCounts = new Dictionary<string, int>();

        /// <summary>
        /// Link time of the running assembly; a company whose MaintenanceDate is earlier than this
        /// gets no licences.
        /// </summary>
        private DateTime buildTime = DateTime.MinValue;

        private string username = "";

        private string password = "";

        /// <summary>
        /// Read from the cache; the offline grace window runs seven days from this moment, and
        /// SaveCache only moves it forward while online.
        /// </summary>
        private DateTime lastValidation = DateTime.MinValue;

        /// <summary>
        /// ShowWindow refuses to open until InitializeAsync has set this.
        /// </summary>
        public bool InitializationCompleted;

        private string statusMessage;

        /// <summary>
        /// Number of starts made under the offline grace window; reported and reset to zero on the
        /// next online start.
        /// </summary>
        private int offlineStartCount;

        /// <summary>
        /// Licence to activated flag. LoadCache fills it with type-only License objects, and
        /// ValidateLoginAsync swaps those for server licences of the same Type while keeping the
        /// flag.
        /// </summary>
        private Dictionary<License, bool> cachedLicenses = new Dictionary<License, bool>();

        private bool loginEnabled = true;

        /// <summary>
        /// One slot, so at most one holder at a time across every instance and any other code that
        /// waits on it.
        /// </summary>
        public static SemaphoreSlim LicenseSemaphore = new SemaphoreSlim(1, 1);

        public Command LoginCommand
        {
            get
            {
                return loginCommand;
            }
            set
            {
                loginCommand = value;
            }
        }

        public Command RefreshCommand
        {
            get
            {
                return refreshCommand;
            }
            set
            {
                refreshCommand = value;
            }
        }

        public Command LogoutCommand
        {
            get
            {
                return logoutCommand;
            }
            set
            {
                logoutCommand = value;
            }
        }

        public event EventHandler LicensingWindowClosed;

        public Company ActiveCompany
        {
            get
            {
                return activeCompany;
            }
            set
            {
                // Bindings are notified only when the value really changes; the same guard is used
                // by the other notifying setters.
                if (object.Equals(value, activeCompany))
                {
                    return;
                }
                activeCompany = value;
                FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[41]);
            }
        }

        public Dictionary<string, License> Licenses
        {
            get
            {
                return licenses;
            }
        }

        public Dictionary<string, bool> LicenseActivationStatus
        {
            get
            {
                return licenseActivationStatus;
            }
        }

        public Dictionary<string, ObservableCollection<Activation>> LicenseActivations
        {
            get
            {
                return licenseActivations;
            }
        }

        public Dictionary<string, int> GetLicenseCounts()
        {
            return licenseCounts;
        }

        public string GetStatusMessage()
        {
            return statusMessage;
        }

        public void SetStatusMessage(string value)
        {
            statusMessage = value;
        }

        public int GetOfflineStartCount()
        {
            return offlineStartCount;
        }

        public void SetOfflineStartCount(int value)
        {
            offlineStartCount = value;
        }

        /// <summary>
        /// Online means offlineMode is off and the token status is ValidTime; InvalidTime,
        /// NoConnection or any other status count as offline.
        /// </summary>
        public bool IsOnline()
        {
            return !offlineMode && client.ClientStatus == APIUtils.ETokenResponse.ValidTime;
        }

        public bool LoggedIn
        {
            get
            {
                return loggedIn;
            }
            set
            {
                if (value == loggedIn)
                {
                    return;
                }
                loggedIn = value;
                FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[39]);
            }
        }

        public bool CanLogin
        {
            get
            {
                return canLogin;
            }
            set
            {
                if (value == canLogin)
                {
                    return;
                }
                canLogin = value;
                FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[40]);
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                if (value == username)
                {
                    return;
                }
                username = value;
                FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[38]);
                // CanLogin is recomputed whenever either credential changes.
                UpdateCanLogin();
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                if (value == password)
                {
                    return;
                }
                password = value;
                FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[37]);
                UpdateCanLogin();
            }
        }

        /// <summary>
        /// ValidateLoginAsync turns this off while it runs and back on in its finally block.
        /// </summary>
        public void SetLoginEnabled(bool value)
        {
            if (value == loginEnabled)
            {
                return;
            }
            loginEnabled = value;
            FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[36]);
        }

        /// <summary>
        /// A null argument leaves offlineMode false. InitializeAsync is not awaited, so only its
        /// synchronous start, LoadCache and ResetLicenses, has run when the constructor returns.
        /// </summary>
        internal LicensingViewModel(bool? a = default)
        {
            client = new XceleRAYtorClient(new XceleRAYtorClientConfig
            {
                ClientStatusAndToken = APIUtils.GetToken()
            }, APIClientBase.ApiHttpClient);
            LoginCommand = Command.CreateNew(LoginAsync, ((_1_1)akg.bkj[0]).bkh[30]);
            RefreshCommand = Command.CreateNew(Refresh, ((_1_1)akg.bkj[0]).bkh[31]);
            LogoutCommand = Command.CreateNew(Logout, ((_1_1)akg.bkj[0]).bkh[33]);
            if (a.HasValue)
            {
                offlineMode = a.Value;
            }
            buildTime = XcUtils.GetLinkerTime(Assembly.GetExecutingAssembly(), null);
            InitializeAsync();
        }

        private void UpdateCanLogin()
        {
            // Whitespace-only input counts as empty, so login stays disabled until both fields
            // hold real text.
            CanLogin = !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password);
        }

        private async void InitializeAsync()
        {
            LoadCache();
            // LoadCache only fills cachedLicenses; this gives the four dictionaries one
            // placeholder entry per type before anything reads them.
            ResetLicenses();
            // Without both stored credentials nothing is validated, and the method goes straight
            // to notifying, saving and marking completion.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                if (IsOnline())
                {
                    // The first online start after offline starts reports how many there were,
                    // together with the last validation time, and then clears the counter.
                    if (GetOfflineStartCount() > 0)
                    {
                        UsageReportUtils.AddRecord(ale.jnh("", 59564), GetOfflineStartCount() + ale.jnh("", 61948) + lastValidation);
                        SetOfflineStartCount(0);
                    }
                    try
                    {
                        // A validation exception only shows a message; the refresh timer still
                        // starts and LoggedIn decides what follows.
                        await ValidateLoginAsync().ConfigureAwait(false);
                    }
                    catch
                    {
                        MainWindowViewModel.Instance.DisplayMessage(ale.jnh("", 63331));
                    }
                    StartRefreshTimer();
                    // On a failed login the credentials are cleared in memory and the method
                    // returns without calling SaveCache.
                    if (!LoggedIn)
                    {
                        username = "";
                        password = "";
                        InitializationCompleted = true;
                        return;
                    }
                    // After a good login, activations are re-created for every type the cache
                    // marked as active.
                    await client.ApiActivationsCompanyAsync(ActiveCompany.Guid).ConfigureAwait(false);
                    foreach (KeyValuePair<License, bool> cached in cachedLicenses)
                    {
                        if (cached.Value)
                        {
                            await SettingsHelper.UpdateLicenseActivationsCreateAsync(client, this, cached.Key).ConfigureAwait(false);
                        }
                    }
                }
                else
                {
                    string reason;
                    if (client.ClientStatus == APIUtils.ETokenResponse.InvalidTime)
                    {
                        reason = ale.jnh("", 58468);
                    }
                    else if (client.ClientStatus == APIUtils.ETokenResponse.NoConnection)
                    {
                        reason = ale.jnh("", 59588);
                    }
                    else
                    {
                        reason = ale.jnh("", 63492);
                    }
                    ResetLicenses();
                    // Offline grace: if the last validation was three days ago, the start is
                    // counted and cached active flags are copied into LicenseActivationStatus; at
                    // eight days a status message carries the reason instead.
                    if (DateTime.UtcNow < lastValidation + TimeSpan.FromDays(7.0) && !offlineMode)
                    {
                        SetOfflineStartCount(GetOfflineStartCount() + 1);
                        foreach (KeyValuePair<License, bool> cached in cachedLicenses)
                        {
                            if (cached.Value)
                            {
                                LicenseActivationStatus[cached.Key.Type.ToString()] = cached.Value;
                            }
                        }
                    }
                    else
                    {
                        SetStatusMessage(ale.jnh("", 60367) + reason + ale.jnh("", 60042));
                    }
                }
            }
            // Listeners are told the licence state may have changed, and the cache is saved;
            // offline, SaveCache keeps the old lastValidation.
            LicensingWindowClosed?.Invoke(null, null);
            SaveCache();
            InitializationCompleted = true;
        }

        /// <summary>
        /// Messages are owned by the licensing window when it is open, else by the main window; if
        /// neither exists nothing is shown.
        /// </summary>
        private void ShowMessage(string a)
        {
            if (licensingWindow != null)
            {
                MessageBox.Show(licensingWindow, a, ((_1_1)akg.bkj[0]).bkh[0]);
            }
            else if (Application.Current.MainWindow != null)
            {
                MessageBox.Show(Application.Current.MainWindow, a, ((_1_1)akg.bkj[0]).bkh[0]);
            }
        }

        /// <summary>
        /// Runs from the refresh timer. It does nothing unless logged in, skips licences whose
        /// CompanyGuid is empty, and swallows every exception so a failed tick leaves the state as
        /// it was.
        /// </summary>
        private async void CheckActivationsAsync()
        {
            await LicenseSemaphore.WaitAsync();
            try
            {
                try
                {
                    if (!LoggedIn)
                    {
                        return;
                    }
                    await client.ApiActivationsCompanyAsync(ActiveCompany.Guid).ConfigureAwait(false);
                    foreach (License license in Licenses.Values)
                    {
                        if (license.CompanyGuid != Guid.Empty)
                        {
                            await SettingsHelper.UpdateLicenseActivationAsync(client, this, license).ConfigureAwait(false);
                        }
                    }
                    LicensingWindowClosed?.Invoke(null, null);
                }
                catch
                {
                }
            }
            finally
            {
                LicenseSemaphore.Release();
            }
        }

        public async void ShowWindow()
        {
            if (!InitializationCompleted)
            {
                ShowMessage(ale.jnh("", 62086));
                return;
            }
            if (windowOpen)
            {
                return;
            }
            windowOpen = true;
            // Offline, the window is not opened. Only InvalidTime and NoConnection get a message;
            // windowOpen is cleared and listeners are still notified.
            if (!IsOnline())
            {
                if (client.ClientStatus == APIUtils.ETokenResponse.InvalidTime)
                {
                    ShowMessage(ale.jnh("", 61840));
                }
                else if (client.ClientStatus == APIUtils.ETokenResponse.NoConnection)
                {
                    ShowMessage(ale.jnh("", 61603));
                }
                windowOpen = false;
                LicensingWindowClosed?.Invoke(null, null);
                return;
            }
            licensingWindow = new LicensingWindow(this, client);
            GraphicsOptionsManager.ApplyTheme(licensingWindow);
            // A lifted comparison with a null ActiveCompany is false, so this only fires for a
            // company whose maintenance ended before this build; the window then opens with empty
            // placeholder licences.
            if (ActiveCompany?.MaintenanceDate < buildTime)
            {
                ShowMessage(ale.jnh("", 59442));
                ResetLicenses();
                licensingWindow.ShowDialog();
                windowOpen = false;
                licensingWindow = null;
                LicensingWindowClosed?.Invoke(null, null);
                return;
            }
            if (ActiveCompany?.ExpirationDate != null)
            {
                // A company with an expiration date must also pass the server time check, or the
                // window opens with placeholders only.
                if (!await client.ApiTimeAsync(ActiveCompany.Guid))
                {
                    ShowMessage(ale.jnh("", 58161));
                    ResetLicenses();
                    licensingWindow.ShowDialog();
                    windowOpen = false;
                    licensingWindow = null;
                    LicensingWindowClosed?.Invoke(null, null);
                    return;
                }
            }
            ResetLicenses();
            // Validation starts before ShowDialog because ShowDialog blocks until the window
            // closes; it is awaited afterwards so its result is in place before SaveCache.
            Task loginTask = null;
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                loginTask = ValidateLoginAsync();
            }
            licensingWindow.ShowDialog();
            if (loginTask != null)
            {
                await loginTask.ConfigureAwait(false);
            }
            licensingWindow = null;
            LicensingWindowClosed?.Invoke(null, null);
            SaveCache();
            windowOpen = false;
        }

        /// <summary>
        /// Any earlier timer is disposed first, so only one keeps ticking; the first tick comes
        /// five minutes after the start.
        /// </summary>
        private void StartRefreshTimer()
        {
            if (refreshTimer != null)
            {
                refreshTimer.Dispose();
                refreshTimer = null;
            }
            refreshTimer = new System.Threading.Timer(OnRefreshTimer, null, TimeSpan.FromMinutes(5.0), TimeSpan.FromMinutes(5.0));
        }

        /// <summary>
        /// Validation is started before the timer and awaited after, so starting the timer does not
        /// wait on the server.
        /// </summary>
        private async void LoginAsync()
        {
            Task loginTask = ValidateLoginAsync();
            StartRefreshTimer();
            await loginTask.ConfigureAwait(false);
        }

        /// <summary>
        /// Command handlers start the async work and return without waiting for it.
        /// </summary>
        private void Logout()
        {
            LogoutAsync();
        }

        private void Refresh()
        {
            RefreshAsync();
        }

        private async Task ValidateLoginAsync()
        {
            // The main window's view model receives the error messages; it is fetched before
            // waiting on the semaphore.
            MainWindowViewModel mainWindowViewModel = Application.Current.MainWindow.DataContext as MainWindowViewModel;
            await LicenseSemaphore.WaitAsync();
            try
            {
                try
                {
                    SetLoginEnabled(false);
                    if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                    {
                        ShowMessage(ale.jnh("", 57428));
                        LoggedIn = false;
                        return;
                    }
                    // The username and password are joined with a separator and encrypted before
                    // they go to the server.
                    string credentials = username + ale.jnh("", 63186) + password;
                    string encryptedCredentials = EncryptionUtils.Encrypt(ale.jnh("", 63320), credentials, ale.jnh("", 59704));
                    Company company = await client.ApiCompaniesValidateAsync(encryptedCredentials).ConfigureAwait(false);
                    // A null company means the server rejected the credentials.
                    if (company == null)
                    {
                        mainWindowViewModel.DisplayMessage(ale.jnh("", 57428));
                        LoggedIn = false;
                        return;
                    }
                    LoggedIn = true;
                    ActiveCompany = company;
                    // An expired maintenance date still leaves LoggedIn true and ActiveCompany
                    // set, but every licence is reset to a placeholder.
                    if (ActiveCompany.MaintenanceDate < buildTime)
                    {
                        ShowMessage(ale.jnh("", 61842));
                        ResetLicenses();
                        return;
                    }
                    if (ActiveCompany?.ExpirationDate != null)
                    {
                        if (!await client.ApiTimeAsync(ActiveCompany.Guid).ConfigureAwait(false))
                        {
                            ShowMessage(ale.jnh("", 62925));
                            ResetLicenses();
                            return;
                        }
                    }
                    // Server licences of type None are dropped, and only the first licence of each
                    // type is kept.
                    List<License> companyLicenses = (await client.ApiLicensesByCompanyAsync(ActiveCompany.Guid).ConfigureAwait(false)).ToList();
                    licenses.Clear();
                    foreach (License license in companyLicenses)
                    {
                        if (license.Type != eLicenseType.None && !licenses.ContainsKey(license.Type.ToString()))
                        {
                            licenses.Add(license.Type.ToString(), license);
                        }
                    }
                    // Types the company does not own get placeholder licences, so every enum name
                    // except the excluded one has an entry.
                    foreach (string text in Enum.GetNames(typeof(eLicenseType)))
                    {
                        if (!(text == ale.jnh("", 58768)) && !licenses.ContainsKey(text))
                        {
                            License license = new License();
                            license.Type = (eLicenseType)Enum.Parse(typeof(eLicenseType), text);
                            licenses.Add(license.Type.ToString(), license);
                        }
                    }
                    // Status starts false, activations empty and counts zero for every type. The
                    // cached flag moves onto the new licence object: a cached Design entry marked
                    // true is removed and the server's Design licence is added as true.
                    licenseActivationStatus.Clear();
                    licenseActivations.Clear();
                    licenseCounts.Clear();
                    foreach (License license in licenses.Values)
                    {
                        licenseActivationStatus.Add(license.Type.ToString(), false);
                        licenseActivations.Add(license.Type.ToString(), new ObservableCollection<Activation>());
                        licenseCounts.Add(license.Type.ToString(), 0);
                        License cached = cachedLicenses.Keys.FirstOrDefault(l => l.Type == license.Type);
                        bool active = false;
                        if (cached != null)
                        {
                            active = cachedLicenses[cached];
                            cachedLicenses.Remove(cached);
                        }
                        cachedLicenses.Add(license, active);
                    }
                    // This company-wide list decides, for each licence, whether this user on this
                    // machine already holds an activation for that licence's Guid. If so, it is
                    // re-created through the server; if not, the local activation data is updated
                    // from the list.
                    List<Activation> activations = (await client.ApiActivationsCompanyAsync(ActiveCompany.Guid).ConfigureAwait(false)).ToList();
                    foreach (License license in licenses.Values)
                    {
                        LicenseActivations[license.Type.ToString()].Clear();
                        foreach (Activation activation in await client.ApiActivationsCompanyAsync(license.CompanyGuid))
                        {
                            LicenseActivations[license.Type.ToString()].Add(activation);
                        }
                        if (activations.Any(a => a.Username == Environment.UserName && a.ComputerName == Environment.MachineName && a.LicenseGuid == license.Guid))
                        {
                            await SettingsHelper.UpdateLicenseActivationsCreateAsync(client, this, license).ConfigureAwait(false);
                        }
                        else
                        {
                            SettingsHelper.UpdateLicenseActivations(this, license);
                        }
                    }
                    FirePropertyChanged(ale.jnh("", 58116));
                }
                catch
                {
                    if (!IsOnline())
                    {
                        mainWindowViewModel.DisplayMessage(ale.jnh("", 58854));
                    }
                    else
                    {
                        mainWindowViewModel.DisplayMessage(ale.jnh("", 57428));
                    }
                }
            }
            finally
            {
                LicenseSemaphore.Release();
                SetLoginEnabled(true);
            }
        }

        /// <summary>
        /// Each licence's activation is removed first; then the tables, cache map, credentials,
        /// company and login flag are cleared in that order.
        /// </summary>
        private async void LogoutAsync()
        {
            await LicenseSemaphore.WaitAsync();
            try
            {
                await client.ApiActivationsCompanyAsync(ActiveCompany.Guid).ConfigureAwait(false);
                foreach (License license in Licenses.Values)
                {
                    await SettingsHelper.RemoveLicenseActivationAsync(client, this, license);
                }
                ResetLicenses();
                cachedLicenses.Clear();
                // Going through the properties raises change notifications and turns CanLogin off.
                Username = "";
                Password = "";
                ActiveCompany = null;
                LoggedIn = false;
            }
            finally
            {
                LicenseSemaphore.Release();
            }
        }

        /// <summary>
        /// Reloads each licence's activation list and updates its local data without taking
        /// LicenseSemaphore; any exception is swallowed and the loop stops at that licence.
        /// </summary>
        private async void RefreshAsync()
        {
            try
            {
                foreach (License license in Licenses.Values)
                {
                    LicenseActivations[license.Type.ToString()].Clear();
                    foreach (Activation activation in await client.ApiActivationsCompanyAsync(license.CompanyGuid))
                    {
                        LicenseActivations[license.Type.ToString()].Add(activation);
                    }
                    SettingsHelper.UpdateLicenseActivations(this, license);
                }
                FirePropertyChanged(ale.jnh("", 60836));
                FirePropertyChanged(ale.jnh("", 59930));
            }
            catch
            {
            }
        }

        /// <summary>
        /// One placeholder per enum name except the excluded one, each with an empty Guid, status
        /// false, no activations and count zero. With names A, B and the excluded name, each
        /// dictionary ends with two entries, and HasNoActiveLicense returns true.
        /// </summary>
        private void ResetLicenses()
        {
            licenses.Clear();
            licenseActivationStatus.Clear();
            licenseActivations.Clear();
            licenseCounts.Clear();
            foreach (string text in Enum.GetNames(typeof(eLicenseType)))
            {
                if (!(text == ((_1_1)akg.bkj[0]).bkh[11]))
                {
                    License license = new License();
                    license.Type = (eLicenseType)Enum.Parse(typeof(eLicenseType), text);
                    license.Guid = Guid.Empty;
                    licenses.Add(license.Type.ToString(), license);
                    licenseActivationStatus.Add(license.Type.ToString(), false);
                    licenseActivations.Add(license.Type.ToString(), new ObservableCollection<Activation>());
                    licenseCounts.Add(license.Type.ToString(), 0);
                }
            }
            FirePropertyChanged(((_1_1)akg.bkj[0]).bkh[43]);
        }

        /// <summary>
        /// The timer is stopped before it is disposed so no tick starts mid-shutdown. The cache is
        /// saved before the online check, so an offline exit still saves unless offlineMode is set.
        /// </summary>
        public async Task ReleaseActivationsAsync()
        {
            if (refreshTimer != null)
            {
                refreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
                refreshTimer.Dispose();
                refreshTimer = null;
            }
            SaveCache();
            if (!IsOnline() || ActiveCompany == null)
            {
                return;
            }
            // Activations are looked up by the user name and machine name joined with a separator.
            List<Activation> activations = (await client.ApiActivationsUserAsync(Environment.UserName + ale.jnh("", 59645) + Environment.MachineName).ConfigureAwait(false)).ToList();
            List<Activation> staleActivations = new List<Activation>();
            foreach (Activation activation in activations)
            {
                // An activation is stale if it carries this process's id or has expired, or, in
                // the else branch, if the process with its id has a different name or cannot be
                // found (GetProcessById throws when no such process runs). Each stale activation
                // is deleted, one after another.
                if (activation.InstanceId == Process.GetCurrentProcess().Id || activation.ExpirationDate < DateTime.UtcNow)
                {
                    staleActivations.Add(activation);
                }
                else
                {
                    try
                    {
                        if (Process.GetProcessById(activation.InstanceId).ProcessName != ale.jnh("", 59245))
                        {
                            staleActivations.Add(activation);
                        }
                    }
                    catch
                    {
                        staleActivations.Add(activation);
                    }
                }
            }
            foreach (Activation activation in staleActivations)
            {
                await client.ApiActivationsDeleteAsync(activation.Guid);
            }
        }

        /// <summary>
        /// With the folder or file missing the cache stays empty. An unreadable Base64 file is
        /// deleted. The key is 32 bytes from PBKDF2 with SHA-512 and 5000 iterations, used with AES
        /// in CBC mode with zero padding.
        /// </summary>
        private void LoadCache()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ((_1_1)akg.bkj[0]).bkh[16];
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ((_1_1)akg.bkj[0]).bkh[14]) || !File.Exists(path))
            {
                return;
            }
            byte[] value;
            try
            {
                value = Convert.FromBase64String(File.ReadAllText(path));
            }
            catch
            {
                File.Delete(path);
                return;
            }
            byte[] bytes = new Rfc2898DeriveBytes(((_1_1)akg.bkj[0]).bkh[13], Encoding.ASCII.GetBytes(((_1_1)akg.bkj[0]).bkh[12]), 5000, HashAlgorithmName.SHA512).GetBytes(32);
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.Zeros;
            ICryptoTransform cryptoTransform = aes.CreateDecryptor(bytes, Encoding.ASCII.GetBytes(((_1_1)akg.bkj[0]).bkh[10]));
            string[] array = Decrypt(cryptoTransform, value).Split('█');
            // The layout is timestamp, username, password, offline count, then one Type,bool entry
            // per licence type. Fewer than ten fields, that is fewer than six licence entries,
            // loads nothing.
            if (array.Length >= 10)
            {
                lastValidation = DateTime.Parse(array[0], CultureInfo.InvariantCulture);
                username = array[1];
                password = array[2];
                SetOfflineStartCount(int.Parse(array[3]));
                for (int i = 4; i < array.Length; i++)
                {
                    License license = new License();
                    string[] array2 = array[i].Split(',');
                    license.Type = (eLicenseType)Enum.Parse(typeof(eLicenseType), array2[0]);
                    cachedLicenses.Add(license, bool.Parse(array2[1]));
                }
            }
        }

        /// <summary>
        /// The plaintext is never longer than the ciphertext, so a buffer of the input's length
        /// holds it; trailing characters from a table entry are trimmed off the decoded text.
        /// </summary>
        private string Decrypt(ICryptoTransform a, byte[] b)
        {
            MemoryStream memoryStream = new MemoryStream(b);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, a, CryptoStreamMode.Read);
            byte[] array = new byte[b.Length];
            int count = cryptoStream.Read(array, 0, array.Length);
            memoryStream.Close();
            cryptoStream.Close();
            return Encoding.UTF8.GetString(array, 0, count).TrimEnd(((_1_1)akg.bkj[0]).bkh[9].ToCharArray());
        }

        /// <summary>
        /// Nothing is written in offlineMode or when the folder is missing, since the folder is
        /// never created here.
        /// </summary>
        public void SaveCache()
        {
            if (offlineMode)
            {
                return;
            }
            string text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ((_1_1)akg.bkj[0]).bkh[15];
            string path = text + ((_1_1)akg.bkj[0]).bkh[17];
            if (!Directory.Exists(text))
            {
                return;
            }
            // Online saves stamp the current time; offline saves keep lastValidation, so a run
            // three days after validation leaves the seven-day window unchanged.
            string text2 = IsOnline() ? DateTime.UtcNow.ToString(CultureInfo.InvariantCulture) : lastValidation.ToString(CultureInfo.InvariantCulture);
            text2 = text2 + ((_1_1)akg.bkj[0]).bkh[6] + username + ((_1_1)akg.bkj[0]).bkh[6] + password + ((_1_1)akg.bkj[0]).bkh[6] + GetOfflineStartCount();
            // One Type,flag entry per status key follows the four header fields, matching what
            // LoadCache parses.
            foreach (KeyValuePair<string, bool> keyValuePair in LicenseActivationStatus)
            {
                text2 = text2 + ((_1_1)akg.bkj[0]).bkh[6] + keyValuePair.Key + ((_1_1)akg.bkj[0]).bkh[5] + keyValuePair.Value;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text2);
            byte[] bytes2 = new Rfc2898DeriveBytes(((_1_1)akg.bkj[0]).bkh[20], Encoding.ASCII.GetBytes(((_1_1)akg.bkj[0]).bkh[18]), 5000, HashAlgorithmName.SHA512).GetBytes(32);
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.Zeros;
            ICryptoTransform transform = aes.CreateEncryptor(bytes2, Encoding.ASCII.GetBytes(((_1_1)akg.bkj[0]).bkh[19]));
            byte[] inArray;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock pads and writes the final block before ToArray copies the
                    // buffer, so the whole ciphertext is captured.
                    cryptoStream.FlushFinalBlock();
                    inArray = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            File.WriteAllText(path, Convert.ToBase64String(inArray));
        }

        /// <summary>
        /// The listed types are visible only when the status entry of the same name is true;
        /// ThreeDP is visible when any licence is active; NotSupported and every other value are
        /// collapsed.
        /// </summary>
        public Visibility GetLicenseVisibility(eLicenseTypes a)
        {
            switch (a)
            {
                case eLicenseTypes.NotSupported:
                    return Visibility.Collapsed;
                case eLicenseTypes.LayoutOptimizer:
                case eLicenseTypes.RayTracing:
                case eLicenseTypes.RayTracingLayout:
                case eLicenseTypes.AdvancedKerf:
                case eLicenseTypes.IndustryCAD:
                case eLicenseTypes.BlueCloud:
                    if (LicenseActivationStatus[a.ToString()])
                    {
                        return Visibility.Visible;
                    }
                    break;
                case eLicenseTypes.ThreeDP:
                    if (HasActiveLicense())
                    {
                        return Visibility.Visible;
                    }
                    break;
            }
            return Visibility.Collapsed;
        }

        private bool IsActive(string licenseType)
        {
            // A type with no entry counts as inactive.
            return LicenseActivationStatus.TryGetValue(licenseType, out bool active) && active;
        }

        /// <summary>
        /// Visible when the licence of that kind is activated on this computer; a free licence needs none.
        /// </summary>
        public Visibility LicenseHasAccess_Green(eLicenseTypes licenseType)
        {
            return licenseType == eLicenseTypes.FreeLicense || IsActive(licenseType.ToString()) ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool HasDesignLicense()
        {
            return IsActive(nameof(eLicenseType.Design));
        }

        /// <summary>
        /// The utilities product, the universal IFC licence, is activated.
        /// </summary>
        public bool IsInUtilitiesShrinkwrap()
        {
            return IsActive(nameof(eLicenseType.UniversalIFC));
        }

        public bool HasNoActiveLicense()
        {
            // All returns true on an empty dictionary, so no entries also counts as no active
            // licence.
            return LicenseActivationStatus.All((KeyValuePair<string, bool> a) => !a.Value);
        }

        public bool HasActiveLicense()
        {
            return !HasNoActiveLicense();
        }

        public void ClearCredentialsIfLoggedOut()
        {
            // The fields are cleared directly, so no change notifications fire and CanLogin is
            // left as it was.
            if (!LoggedIn)
            {
                username = "";
                password = "";
            }
        }

        /// <summary>
        /// The timer's state argument is ignored.
        /// </summary>
        private void OnRefreshTimer(object a)
        {
            CheckActivationsAsync();
        }
    }
}
