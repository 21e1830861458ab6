/*
 * Manages SolidWorks export tasks that are shared through a host directory, showing this user's
 * tasks and the host's queue in a tool window. OnStart loads the per-user item files from disk,
 * then starts two file watchers and a 12-second timer. Watcher events go through a MemoryCache
 * that acts as a write debounce: when an entry expires, its removal callback re-reads the XML file
 * and copies its values onto the matching item on the UI dispatcher. Submitting writes item XML
 * into the user's folder and adds or merges the item into HostInfo. OnClose stops the watchers and
 * saves every task back to its folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;


namespace DravoVia
{
    public class SWExporterTool : ToolBase
    {
        #region User-defined properties

        private readonly string _applicationDirectoryName = Environment.UserName + @" " + AppDomain.CurrentDomain.FriendlyName;
        /// <summary>
        /// Age limit for item files, checked against LastWriteTime: an item last written 30 hours
        /// ago gives 30h &gt; 24h and is treated as stale.
        /// </summary>
        private readonly TimeSpan _staleHours = TimeSpan.FromHours(24);

        private FileSystemWatcher _watcher;
        private FileSystemWatcher _exporterHostWatcher;
        /// <summary>
        /// Items read from this user's own folder. LoadMasterTasks replaces this instance with a
        /// sorted copy, so ExportTasks returns a different collection after loading.
        /// </summary>
        private ObservableCollection<SWExporterItem> _exportTasks = new ObservableCollection<SWExporterItem>();
        /// <summary>
        /// Host queue view: recent unfinished local items plus active items from other users,
        /// matched to file events by ID.
        /// </summary>
        private ObservableCollection<SWExporterItem> _hostInfo = new ObservableCollection<SWExporterItem>();
        private SWExporterItem _selectedItem;
        /// <summary>
        /// Keyed by full file path, and each entry holds the item to refresh. AddOrGetExisting adds
        /// an entry only when that path is absent, so a burst of change events for one file leads
        /// to a single re-read when the entry is removed.
        /// </summary>
        private MemoryCache _fileWriteCache;

        private Timer _ipTimer;
        private bool _hostOnline;
        /// <summary>
        /// Captured when the field is initialised, so it is the dispatcher of the thread that
        /// builds the tool. Timer and cache callbacks use it to reach that thread.
        /// </summary>
        private Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;

        #endregion

        #region User-defined commands

        public ObservableCollection<SWExporterItem> ExportTasks => _exportTasks;

        public ObservableCollection<SWExporterItem> HostInfo => _hostInfo;

        public SWExporterItem SelectedItem
        {
            set
            {
                _selectedItem = value;
                FirePropertyChanged(@"SelectedItem");
                // InputEnabled depends on the selection, so its change is raised here as well.
                FirePropertyChanged(@"InputEnabled");
            }
            get
            {
                return _selectedItem;
            }
        }

        /// <summary>
        /// False when nothing is selected or while the selected item is Exporting, which locks
        /// editing during an export.
        /// </summary>
        public bool InputEnabled => SelectedItem != null && !(SelectedItem.Status == eSWExporterItemStatus.Exporting);

        public ObservableCollection<string> CoordinateSystems
        {
            // Builds a new collection from the settings' coordinate system names on every read, so
            // there is no cached list to keep in sync.
            get
            {
                var ret = new ObservableCollection<string>();
                _mainVM
                    .Settings
                    .UserSettings
                    .ExportCoordinateSystems
                    .ForEach(x => ret.Add(x.Name));
                return ret;
            }
        }

        public bool HostOnline
        {
            set => _hostOnline = value;
            get => _hostOnline;
        }

        public Command SubmitAllCommand
        {
            set;
            get;
        }

        public Command SubmitSelectedCommand
        {
            set;
            get;
        }

        public Command ItemAssemblyCommand
        {
            set;
            get;
        }

        public Command ItemSavePathCommand
        {
            set;
            get;
        }

        #endregion

        #region Constructor

        public SWExporterTool(MainWindowViewModel mainVM) : base(
            mainVM,
            eLicenseTypes.PlansManagement_License,
            eDocType.ALL,
            eTreeStyle.SWExporter,
            "SW Exporter",
            eCommandLocation.GlobalCADTab_Action,
            eCyteRelRequirements.None)
        {
            // With a 5-second polling interval, expired entries are found and removed on the
            // cache's poll. A removal callback can therefore run a few seconds after the 500 ms
            // sliding expiration ends.
            _fileWriteCache = new MemoryCache("Single File Edit Cache", new NameValueCollection {
                {"PollingInterval", "00:00:05"}
            });
            SubmitAllCommand = Command.CreateNew(
                SubmitAll,
                "Submit all exports Exports To The Export Host"
            );
            SubmitSelectedCommand = Command.CreateNew(
                SubmitSelected,
                "Submit selected export Exports To The Export Host"
            );
            ItemAssemblyCommand = Command.CreateNew(
                AssemblyBrowse,
                "Browse"
            );
            ItemSavePathCommand = Command.CreateNew(
                SavePathBrowse,
                "Browse"
            );


        }

        #endregion

        #region Override methods

        protected override void OnStart()
        {
            // Without an existing host directory the tool deactivates itself before it creates a
            // window, watchers or timer.
            if (!Directory.Exists(_mainVM.Settings.UserSettings.ExporterHostDirectory))
            {
                _mainVM.DisplayMessage("Please set Export Host Directory in User Setting Window. File Transfers must be enable on the hose computer to use this application.");
                IsActive = false;
                return;
            }

            Window = new SWExporterToolWindow();
            Window.DataContext = this;

            // Items must be loaded before the watchers start, because both event handlers look
            // items up in the loaded collections.
            LoadMasterTasks();

            // Watches the current user's subfolder and its task folders, so events arrive as
            // <user>\<id>\file.xml.
            _watcher = new FileSystemWatcher(GetOrCreateDirectory());
            _watcher.Changed += LocalTasks_FileChanged;
            _watcher.Created += LocalTasks_FileChanged;
            _watcher.Filter = "*.xml";
            _watcher.IncludeSubdirectories = true;
            _watcher.EnableRaisingEvents = true;
            // Only last-write changes are reported. Created events are subscribed, but both
            // handlers act only on Changed.
            _watcher.NotifyFilter = NotifyFilters.LastWrite;


            _exporterHostWatcher = new FileSystemWatcher(_mainVM.Settings.UserSettings.ExporterHostDirectory);
            _exporterHostWatcher.Changed += ExporterHostFile_Changed;
            _exporterHostWatcher.Created += ExporterHostFile_Changed;
            _exporterHostWatcher.EnableRaisingEvents = true;
            _exporterHostWatcher.IncludeSubdirectories = true;
            _exporterHostWatcher.Filter = "*.xml";
            _exporterHostWatcher.NotifyFilter = NotifyFilters.LastWrite;

            // Initial online check: the status file counts only if it was accessed within the last
            // 6 seconds.
            var file = new FileInfo(Path.Combine(_mainVM.Settings.UserSettings.ExporterHostDirectory, @"HostStatus.txt"));
            if (file.Exists && file.LastAccessTime > DateTime.Now - TimeSpan.FromSeconds(6))
            {

                HostOnline = true;
            }
            else
            {
                HostOnline = false;
            }
            FirePropertyChanged("HostOnline");
            // Due time 0 runs the first check at once, and later checks every 12 seconds on a
            // thread-pool thread.
            _ipTimer = new Timer(OnTimerElapsed, null, 0, 12000);
        }

        protected override void OnClose()
        {
            // Disposing the watchers first stops further file events from changing items while
            // they are being saved.
            _watcher?.Dispose();
            _exporterHostWatcher?.Dispose();
            SelectedItem = null;
            FirePropertyChanged("SelectedItem");
            CoordinateSystems.Clear();
            // Writes every task, including ones never submitted, so the next LoadMasterTasks finds
            // an ExportItem.xml in each task folder.
            SaveMasterTasks();
        }

        private string GetOrCreateDirectory()
        {
            // The per-user folder is named after the Windows user name under the host directory,
            // and it is created on first use.
            var dir = Path.Combine(_mainVM.Settings.UserSettings.ExporterHostDirectory, Environment.UserName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir); 
            }
            return dir;
        }

        #endregion

        #region Custom methods

        private void SubmitAll()
        {
            // Items already Exporting are skipped. Every other item is marked Submitted, even when
            // SaveItemToHostFolder then rejects it as invalid input.
            foreach (var item in ExportTasks.Where(x => !(x.Status == eSWExporterItemStatus.Exporting)))
            {
                item.Status = eSWExporterItemStatus.Submitted;
                item.StatusMessage = "Sumbitted Only. Will Always Export Plates";
                SaveItemToHostFolder(item);
                AddOrUpdateHostItem(item);
            }
        }

        private void SubmitSelected()
        {
            // Assumes a selection exists. The command is not guarded here, so a null SelectedItem
            // throws.
            SelectedItem.StatusMessage = "Sumbitted Only. Will Always Export Plates";
            SelectedItem.Status = eSWExporterItemStatus.Submitted;
            SaveItemToHostFolder(SelectedItem);
            AddOrUpdateHostItem(SelectedItem);
        }

        private void AddOrUpdateHostItem(SWExporterItem item)
        {
            // Items are identified by ID, not by reference, because host entries may be separate
            // instances deserialized from files.
            var hostItem = _hostInfo.FirstOrDefault(x=> x.ID == item.ID);
            if (hostItem == null)
            {
                // New IDs add the caller's own instance, so later edits to it show up in the host
                // list directly.
                hostItem = item;
                _hostInfo.Add(hostItem);
                return;
            }

            if (hostItem == item)
            {
                return;
            }

            // When another instance holds this ID, values are copied onto it so anything bound to
            // that instance sees the update.
            hostItem.AssemblyPath = item.AssemblyPath;
            hostItem.SavePath = item.SavePath;
            hostItem.ScheduleEnabled = item.ScheduleEnabled;
            hostItem.IncludePlates = item.IncludePlates;
            hostItem.ExportTime = item.ExportTime;
            hostItem.Name = item.Name;
            hostItem.Recurring = item.Recurring;
            hostItem.Status = item.Status;
            hostItem.StatusMessage = item.StatusMessage;
            hostItem.LastExported = item.LastExported;
            hostItem.CoordinateSystem = item.CoordinateSystem;
            hostItem.LastWriteTime = item.LastWriteTime;
            hostItem.ID = item.ID;
            hostItem.Creator = item.Creator;


        }

        private void LoadMasterTasks()
        {
            ExportTasks.Clear();
            _hostInfo.Clear();
            // Each subfolder of the user's folder is one task, identified by folder name and
            // stored as ExportItem.xml.
            foreach (var directory in Directory.EnumerateDirectories(GetOrCreateDirectory()))
            {
                var file = Path.Combine(directory, @"ExportItem.xml");
                if (File.Exists(file))
                {
                    var serializer = new XmlSerializer(typeof(SWExporterItem));
                    // FileShare.ReadWrite allows reading while the host or another process has the
                    // file open for writing.
                    using (StreamReader reader = new StreamReader(file, new FileStreamOptions()
                    {
                        Access = FileAccess.Read,
                        Mode = FileMode.Open,
                        Share = FileShare.ReadWrite,
                    }))
                    {
                        var item = (SWExporterItem)serializer.Deserialize(reader);
                        ExportTasks.Add(item);
                        // A local item appears in the host queue only if it was written within 24
                        // hours and is not Complete.
                        if (DateTime.Now - item.LastWriteTime <= _staleHours && item.Status != eSWExporterItemStatus.Complete)
                        {
                            _hostInfo.Add(item);
                        }
                        reader.Close();
                    }
                }
                else
                {
                    // A task folder without an ExportItem.xml is removed with all its contents.
                    Directory.Delete(directory, true); // Cleanup. No item file
                }
            }

            _exportTasks = new ObservableCollection<SWExporterItem>(ExportTasks.OrderBy(x => x.Name));

            // Second pass: scans every user's folder under the host directory for SWExportItem.xml
            // files, including this user's own folder.
            foreach (var userFolder in Directory.EnumerateDirectories(_mainVM.Settings.UserSettings.ExporterHostDirectory))
            {
                foreach (var subFolder in Directory.EnumerateDirectories(userFolder))
                {
                    var file = Path.Combine(subFolder, "SWExportItem.xml");
                    if (File.Exists(file))
                    {
                        var serializer = new XmlSerializer(typeof(SWExporterItem));
                        using (StreamReader reader = new StreamReader(file, new FileStreamOptions()
                        {
                            Access = FileAccess.Read,
                            Mode = FileMode.Open,
                            Share = FileShare.ReadWrite,
                        }))
                        {
                            var item = (SWExporterItem)serializer.Deserialize(reader);
                            // Items written more than 24 hours ago, and items created by the
                            // current user, are skipped. This user's items were already handled in
                            // the first pass.
                            if (DateTime.Now - item.LastWriteTime > _staleHours || item.Creator == Environment.UserName)
                            {
                                continue; //don't include timed out items from a different user. Dont include current user items.
                            }
                            // Finished, submitted, failed and cancelled items are left out, so
                            // only other states, such as Exporting, are shown from other users.
                            if (item.Status == eSWExporterItemStatus.Complete || item.Status == eSWExporterItemStatus.Submitted
                                || item.Status == eSWExporterItemStatus.Failed || item.Status == eSWExporterItemStatus.Cancelled)
                            {
                                continue; //craziness ensues if we stack things up. Will repeatedly overwrite on host
                            }
                            _hostInfo.Add(item);
                            reader.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one item file with shared read/write access. Deserialization errors are not caught
        /// here and reach the caller.
        /// </summary>
        private SWExporterItem ImportItem(string fullPath)
        {
            var serializer = new XmlSerializer(typeof(SWExporterItem));
            using (StreamReader reader = new StreamReader(fullPath, new FileStreamOptions()
            {
                Access = FileAccess.Read,
                Mode = FileMode.Open,
                Share = FileShare.ReadWrite,
            }))
            {
                var item = (SWExporterItem)serializer.Deserialize(reader);
                reader.Close();
                return item;
            }
        }

        private void SaveItemToHostFolder(SWExporterItem item)
        {
            // Invalid items are skipped silently, with no message and no file written.
            if (!IsValidInput(item))
            {
                return;
            }
            var directory = Path.Combine(GetOrCreateDirectory(), $"{item.ID}");
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Written as hostItem.xml beside the task's ExportItem.xml. StreamWriter overwrites
            // any earlier file of that name.
            var file = Path.Combine(directory, "hostItem.xml");
            var serializer = new XmlSerializer(typeof(SWExporterItem));
            using (StreamWriter writer = new StreamWriter(file))
            {
                serializer.Serialize(writer, item);
                writer.Flush();
                writer.Close();
            }
        }

        private void SaveMasterTasks()
        {
            var directory = GetOrCreateDirectory();
            foreach (var item in ExportTasks)
            {
                // The folder name is the item ID, which the watchers later use to map a changed
                // file back to its item.
                var childDir = Path.Combine(directory, $"{item.ID}");
                if (!Directory.Exists(childDir))
                {
                    Directory.CreateDirectory(childDir);
                }
                var file = Path.Combine(childDir, "ExportItem.xml");
                var serializer = new XmlSerializer(typeof(SWExporterItem));
                using (StreamWriter writer = new StreamWriter(file))
                {
                    serializer.Serialize(writer, item);
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        private bool IsValidInput(SWExporterItem item)
        {
            // Names starting with "Untitled Item" pass without path checks. Any other item needs
            // both an assembly path and a save path.
            if (item.Name.StartsWith("Untitled Item"))
            {
                return true; //probably being deleted by host
            }

            if (string.IsNullOrEmpty(item.AssemblyPath))
            {
                return false;
            }

            if (string.IsNullOrEmpty(item.SavePath))
            {
                return false;
            }

            return true;
        }

        public void DeleteItem(SWExporterItem item)
        {
            // Deletes the task folder with all its files and removes the item from the host list.
            // ExportTasks keeps the item.
            var directory = Path.Combine(GetOrCreateDirectory(), $"{item.ID}");
            if (Directory.Exists(directory))
            {
                 Directory.Delete(directory, true);
            }
            _hostInfo.Remove(item);
        }

        public void AddItem(SWExporterItem item)
        {
            // A new item starts with an empty assembly path, so it fails IsValidInput until one is
            // browsed.
            item.AssemblyPath = "";
            var directory = GetOrCreateDirectory();
            if (directory != null)
            {
                var childDir = Path.Combine(directory, $"{item.ID}");
                if (!Directory.Exists(childDir))
                {
                    Directory.CreateDirectory(childDir);
                }
            }
            // Selecting the new item also refreshes InputEnabled through the setter.
            SelectedItem = item;
        }

        private void UpdateItem(SWExporterItem item, string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                // Values are copied one by one onto the existing instance rather than replacing
                // it, so collection membership and bindings stay the same.
                var newItem = ImportItem(path);
                item.AssemblyPath = newItem.AssemblyPath;
                item.SavePath = newItem.SavePath;
                item.ScheduleEnabled = newItem.ScheduleEnabled;
                item.IncludePlates = newItem.IncludePlates;
                item.ExportTime = newItem.ExportTime;
                item.Name = newItem.Name;
                item.Recurring = newItem.Recurring;
                item.Status = newItem.Status;
                item.StatusMessage = newItem.StatusMessage;
                item.LastExported = newItem.LastExported;
                item.CoordinateSystem = newItem.CoordinateSystem;
                item.LastWriteTime = newItem.LastWriteTime;
                item.ID = newItem.ID;
                item.Creator = newItem.Creator;

            }
            catch (IOException) { }
        }

        private void LocalTasks_FileChanged(object sender, FileSystemEventArgs e)
        {
            // Maps <user>\<id>\ExportItem.xml to its item: GetDirectoryName gives <user>\<id>, and
            // GetFileName of that gives <id>, which is compared with ID.ToString().
            SWExporterItem item = _exportTasks.FirstOrDefault(x => x.ID.ToString() == Path.GetFileName(Path.GetDirectoryName(e.FullPath)));
            if (item == null)
            {
                return; //file changed but not in our master list
            }
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                // The removal callback runs on a cache thread, so it uses the dispatcher before
                // touching the item. The cache key is the file path, and that path is re-read.
                var policy = new CacheItemPolicy()
                {
                    RemovedCallback = arguments =>
                    {
                        _dispatcher.Invoke(() =>
                        {
                            UpdateItem(item, arguments.CacheItem.Key);
                        });
                    },
                    SlidingExpiration = TimeSpan.FromMilliseconds(500)
                };
                // The first event for a path creates the entry. Repeat events while it is cached
                // do not add another, so one re-read follows a burst of writes.
                _fileWriteCache.AddOrGetExisting(e.FullPath, item, policy);
            }
        }

        private void ExporterHostFile_Changed(object sender, FileSystemEventArgs e)
        {
            var item = _hostInfo.FirstOrDefault(x => x.ID.ToString() == Path.GetFileName(Path.GetDirectoryName(e.FullPath)));
            if (item == null)
            {
                // An unknown ID gets a placeholder item whose marker name tells the removal
                // callback to add it to the host list first.
                item = new SWExporterItem()
                {
                    Name = "Will Be Deleted By All",
                };
            }
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                var policy = new CacheItemPolicy()
                {
                    RemovedCallback = arguments =>
                    {
                        // The cached value is the item or placeholder stored at the first event
                        // for this path, not one looked up again at removal time.
                        var newItem = arguments.CacheItem.Value as SWExporterItem;
                        // A placeholder is added before UpdateItem replaces its name and ID with
                        // the file's values, so the marker check must come first.
                        if (newItem.Name == "Will Be Deleted By All")
                        {
                            _dispatcher.Invoke(() =>
                            {
                                _hostInfo.Add(newItem);
                            });
                        }
                        _dispatcher.Invoke(() =>
                        {
                            UpdateItem(newItem, arguments.CacheItem.Key);
                        });

                        // After refreshing, an item whose file data is older than 24 hours is
                        // removed from the host list again.
                        if (DateTime.Now - newItem.LastWriteTime > _staleHours)
                        {
                            _dispatcher.Invoke(() =>
                            {
                                _hostInfo.Remove(newItem);
                            });
                        }
                    },
                    SlidingExpiration = TimeSpan.FromMilliseconds(500)
                };
                _fileWriteCache.AddOrGetExisting(e.FullPath, item, policy);
            }
        }

        public void AssemblyBrowse()
        {
            if (SelectedItem == null)
            {
                return;
            }
            // Opens the dialog at the current assembly path, or at My Documents when no path is
            // set.
            var name = this.SelectedItem.AssemblyPath;
            if (string.IsNullOrEmpty(name))
            {
                name = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }

            OpenFileDialog fileDialog = new OpenFileDialog
            {
                InitialDirectory = name,
                Filter = "SolidWorks Assemblies (*.sldasm)|*.sldasm"
            };

            var ret = fileDialog.ShowDialog();
            // The path is kept only when the dialog is confirmed and the chosen file exists.
            // Cancelling leaves the old value.
            if (ret == true && File.Exists(fileDialog.FileName))
            {
                SelectedItem.AssemblyPath = fileDialog.FileName;
            }
        }

        public void SavePathBrowse()
        {
            if (SelectedItem == null)
            {
                return;
            }
            var name = this.SelectedItem.SavePath;
            if (string.IsNullOrEmpty(name))
            {
                name = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }

            // AddExtension with DefaultExt gives the chosen file name a .dxf extension when the
            // user types none.
            SaveFileDialog saveDialog = new SaveFileDialog
            {
                InitialDirectory = name,
                Filter = "DXF (*.dxf)|*.dxf",
                AddExtension = true,
                DefaultExt = ".dxf"
            };

            var ret = saveDialog.ShowDialog();
            if (ret == true)
            {
                SelectedItem.SavePath = saveDialog.FileName;
            }
        }

        private void OnTimerElapsed(object state)
        {
            var file = new FileInfo(Path.Combine(_mainVM.Settings.UserSettings.ExporterHostDirectory, @"HostIP_Info.txt"));
            // The 12-second window matches the timer period: a file accessed 10 s ago gives
            // online, and one accessed 15 s ago gives offline.
            if (file.Exists && file.LastAccessTime > DateTime.Now - TimeSpan.FromSeconds(12))
            {
                // Runs on the timer thread, so the property change is raised on the dispatcher
                // thread.
                _dispatcher.Invoke(SetHostOnline);
            }
            else
            {
                _dispatcher.Invoke(SetHostOffline);
            }
        }

        /// <summary>
        /// HostOnline's setter raises no notification, so both helpers raise it themselves.
        /// </summary>
        private void SetHostOnline()
        {
            HostOnline = true;
            FirePropertyChanged("HostOnline");
        }

        private void SetHostOffline()
        {
            HostOnline = false;
            FirePropertyChanged("HostOnline");
        }

        #endregion
    }
}
