/*
 * Keeps a per-project local copy of the ".cam" drawing files that belong to the active document's
 * buyout pieces. On start, it builds entries from the network by matching each concrete buyout
 * entity's mark number to a ".cam" file under the job's piece drawing folder. It then merges the
 * saved local XML library into them, carrying sync states forward and flagging entries whose
 * network file is newer. The sync commands copy the chosen entries into a folder beside the
 * document on a background task and report progress through bindable properties. Closing either
 * cancels a running copy or writes the synced and out-of-date entries back to the XML, and
 * GetOfflineFile lets other code find a piece's local copy by its full hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.UI;

namespace DravoVia
{
    public class PieceLibraryTool : ToolBase
    {
        #region Static Methods

        /// <summary>
        /// Reads the saved XML library, takes the first entry whose full hierarchy matches and
        /// builds its path in the local folder; returns null when the library is missing, empty,
        /// unreadable or has no match, and does not check that the copied file still exists.
        /// </summary>
        public static FileInfo GetOfflineFile(MainWindowViewModel mainVM, string fullHierarchy)
        {
            List<PieceLibraryEntry> librayPieces = GetLocalPieces(mainVM);
            if (librayPieces == null || librayPieces.Count == 0)
                return null;

            PieceLibraryEntry entry = librayPieces.FirstOrDefault(p => p.PieceFullHierarchy == fullHierarchy);
            if (entry == null)
                return null;

            return new FileInfo($"{GetLibraryTemporaryDirectory(mainVM)}\\{entry.FileName}");
        }

        #endregion 

        #region Fields

        private PieceLibraryEntry _selectedPiece;
        private bool _isProgressIndeterminate = false;
        float _progress = 0f;
        /// <summary>
        /// Non-null only while a Sync run is in progress; OnClose uses this to choose between
        /// cancelling the copy and saving the library.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        string _progressString = "";
        private Visibility _progressBarVisibility = Visibility.Hidden;

        #endregion 

        #region Properties

        public Command SyncAllCommand { get; set; }

        public Command SyncOutdatedCommand { get; set; }

        public Command SyncSelectedCommand { get; set; }

        public Command ClearSyncedCommand { get; set; }

        /// <summary>
        /// Rebuilt as a whole by UpdatesPieces from the network entries, so its order follows the
        /// scan in GetPieces.
        /// </summary>
        public ObservableCollection<PieceLibraryEntry> Pieces { get; set; } = new ObservableCollection<PieceLibraryEntry>();

        public PieceLibraryEntry SelectedPiece
        {
            get { return _selectedPiece; }
            set
            {
                _selectedPiece = value;
                FirePropertyChanged(nameof(SelectedPiece));
            }
        }

        public bool IsProgressIndeterminate
        {
            get => _isProgressIndeterminate;
            set
            {
                _isProgressIndeterminate = value;
                FirePropertyChanged(nameof(IsProgressIndeterminate));
            }
        }

        public float Progress
        {
            get => _progress;
            set
            {
                _progress = value;
                FirePropertyChanged(nameof(Progress));
            }
        }

        public string ProgressString
        {
            get => _progressString;
            set
            {
                _progressString = value;
                FirePropertyChanged(nameof(ProgressString));
            }
        }

        public Visibility ProgressBarVisibility
        {
            get => _progressBarVisibility;
            set
            {
                _progressBarVisibility = value;
                FirePropertyChanged(nameof(ProgressBarVisibility));
            }
        }

        #endregion

        #region Constructor

        public PieceLibraryTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.None, eDocType.None, eTreeStyle.All, "Piece Library", eCommandLocation.None, eCyteRelRequirements.None)
        {
            // Every entry whose state is not Synced is copied, which covers both NotSynced and
            // OutOfDate entries.
            SyncAllCommand = Command.CreateNew(() => Sync(Pieces.Where(p => p.SyncState != eSyncState.Synced).ToList()), "Sync All");
            SyncOutdatedCommand = Command.CreateNew(() => Sync(Pieces.Where(p => p.SyncState == eSyncState.OutOfDate).ToList()), "Sync Out of Date");
            SyncSelectedCommand = Command.CreateNew(() => SyncSelected(), "Sync Selected");
            // Clearing deletes the whole local folder, including the XML and every copied file,
            // then rescans the network; merging against an empty local list leaves every entry
            // NotSynced.
            ClearSyncedCommand = Command.CreateNew(async () =>
            {
                Pieces.Clear();
                // GetLibraryFile gives null when the folder does not exist yet, so the
                // null-conditionals skip the delete in that case.
                GetLibraryFile(_mainVM)?.Directory?.Delete(true);

                ProgressBarVisibility = Visibility.Visible;
                // GetPieces runs on a worker thread and updates the progress properties from
                // there.
                List<PieceLibraryEntry> pieces = await Task.Factory.StartNew(() => GetPieces());
                ProgressBarVisibility = Visibility.Hidden;

                if (pieces == null)
                {
                    _mainVM.DisplayMessage("Error: Failed to clear synced pieces from library. Library does not exist");
                    IsActive = false;
                    return;
                }

                UpdatesPieces(new List<PieceLibraryEntry>(), pieces);
            }, "Clear Synced");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Works from each entry's IsSelected flag, so several rows can be synced at once;
        /// SelectedPiece plays no part here.
        /// </summary>
        private void SyncSelected()
        {
            List<PieceLibraryEntry> selected = Pieces.Where(p => p.IsSelected).ToList();
            if (selected.Count == 0)
            {
                _mainVM.DisplayMessage("Warning: No Selected Pieces");
                return;
            }

            Sync(selected);
        }

        /// <summary>
        /// Shows the progress bar, creates the cancellation source that marks a run as active, and
        /// copies the files on a background task; a cancelled run ends by saving the library
        /// through OnClose.
        /// </summary>
        async void Sync(List<PieceLibraryEntry> pieces)
        {
            void SyncPieces()
            {
                string directory = GetLibraryTemporaryDirectory(_mainVM).FullName;
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                int count = 0;
                foreach (PieceLibraryEntry piece in pieces)
                {
                    string pieceFilePath = $"{directory}\\{piece.FileName}";

                    // File.Copy without the overwrite flag throws when the target exists, so an
                    // older local copy is removed first.
                    if (File.Exists(pieceFilePath))
                    {
                        File.Delete(pieceFilePath);
                    }
                    File.Copy(piece.NetworkFilePath, pieceFilePath);

                    count++;
                    // With 4 pieces, the second copy sets Progress to 2 / 4 * 100 = 50.
                    Progress = (count / (float)pieces.Count) * 100f;
                    ProgressString = $"Copying {count} of {pieces.Count} Pieces";

                    piece.SyncState = eSyncState.Synced;

                    // Cancellation is checked only after a file has been copied and marked Synced,
                    // so files already copied stay Synced and are saved by the OnClose call in the
                    // catch block.
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    }
                }
            }

            ProgressBarVisibility = Visibility.Visible;
            Progress = 0;
            ProgressString = "Copying Pieces";

            // With one or two pieces the bar is shown as indeterminate instead of stepping by
            // large amounts.
            if (pieces.Count < 3)
            {
                IsProgressIndeterminate = true;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            try
            {
                // The token passed to StartNew only stops a task that has not started yet; a
                // cancel during the copy surfaces through ThrowIfCancellationRequested inside
                // SyncPieces.
                await Task.Factory.StartNew(() => SyncPieces(), _cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
                _cancellationTokenSource?.Dispose();
                _cancellationTokenSource = null;

                // The source is already null here, so OnClose takes its save path instead of
                // cancelling again.
                OnClose();
            }
            finally
            {
                // The finally block also runs after the catch block, which has already nulled the
                // source, so the source is disposed only once.
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource?.Dispose();
                    _cancellationTokenSource = null;
                }
            }

            IsProgressIndeterminate = false;
            ProgressBarVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// Runs only for Buyout documents: it opens the themed window bound to this tool, loads the
        /// network entries in the background, then merges them with the saved local library.
        /// </summary>
        protected override async void OnStart()
        {
            if (_mainVM.ActiveDoc.GetApplcationType() != eDocApplication.Buyout)
            {
                _mainVM.DisplayMessage("Error: Active Document must be a Buyout Project");
                IsActive = false;
                return;
            }

            PieceLibraryWindow window = new PieceLibraryWindow();
            GraphicsOptionsManager.ApplyTheme(window);
            window.DataContext = this;
            Window = window;

            ProgressBarVisibility = Visibility.Visible;
            List<PieceLibraryEntry> librayPieces = await Task.Factory.StartNew(() => GetPieces());
            ProgressBarVisibility = Visibility.Hidden;

            if (librayPieces == null)
            {
                _mainVM.DisplayMessage("Error: Failed to syncronize local and online pieces library. Project may not have a library");
                IsActive = false;
                return;
            }

            // A missing XML file yields an empty list, so null here means the file exists but
            // could not be read or held no pieces.
            List<PieceLibraryEntry> localPieces = GetLocalPieces(_mainVM);
            if (localPieces == null)
            {
                _mainVM.DisplayMessage("Error: Failed to load local library. Active project may not have a library");
                IsActive = false;
                return;
            }

            UpdatesPieces(localPieces, librayPieces);
        }

        /// <summary>
        /// While a copy is running this only requests cancellation and returns; Sync then calls
        /// OnClose again with no source and the save happens on that second call.
        /// </summary>
        protected override void OnClose()
        {
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
                return;
            }

            bool saveSuccessful = SaveLocalPieces();
            if (!saveSuccessful)
            {
                _mainVM.DisplayMessage("Warning: Failed to save local pieces. They will not be available when re-opening the active project");
            }

            // The list is emptied after saving, so reopening the tool rebuilds it from the network
            // and the XML.
            Pieces.Clear();
        }

        /// <summary>
        /// Writes only Synced and OutOfDate entries, because NotSynced entries have no local file.
        /// When none qualify, it returns true and leaves any existing XML untouched.
        /// </summary>
        bool SaveLocalPieces()
        {
            List<PieceLibraryEntry> syncedPieces = Pieces.Where(p => p.SyncState == eSyncState.Synced || p.SyncState == eSyncState.OutOfDate).ToList();
            if (syncedPieces.Count == 0)
            {
                return true;
            }

            FileInfo file = GetLibraryFile(_mainVM);

            DirectoryInfo directory = file.Directory;
            if (directory == null)
                return false;

            if (!Directory.Exists(directory.FullName))
            {
                Directory.CreateDirectory(directory.FullName);
            }

            try
            {
                // The old file is deleted and the whole library is rewritten from the current
                // list.
                if (file.Exists)
                {
                    File.Delete(file.FullName);
                }

                PieceLibrary pieceLibrary = new PieceLibrary
                {
                    Pieces = syncedPieces
                };

                XmlSerializer serializer = new XmlSerializer(typeof(PieceLibrary));
                TextWriter streamWriter = new StreamWriter(file.FullName);

                serializer.Serialize(streamWriter, pieceLibrary);

                streamWriter.Close();
                streamWriter.Dispose();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Network entries are indexed by full hierarchy, and Dictionary.Add throws if two of them
        /// share one. Each saved local entry with no network match has its local file deleted if it
        /// was Synced or OutOfDate. A matched network entry takes the saved state, but becomes
        /// OutOfDate when the saved timestamp is earlier than the network file's current write
        /// time.
        /// </summary>
        private void UpdatesPieces(List<PieceLibraryEntry> localPieces, List<PieceLibraryEntry> librayPieces)
        {
            Dictionary<string, PieceLibraryEntry> localHashDict = new Dictionary<string, PieceLibraryEntry>();
            foreach (PieceLibraryEntry piece in librayPieces)
            {
                localHashDict.Add(piece.PieceFullHierarchy, piece);
            }

            foreach (PieceLibraryEntry piece in localPieces)
            {
                if (!localHashDict.ContainsKey(piece.PieceFullHierarchy))
                {
                    switch (piece.SyncState)
                    {
                        case eSyncState.OutOfDate:
                        case eSyncState.Synced:
                            string pieceFilePath = $"{GetLibraryTemporaryDirectory(_mainVM)}\\{piece.FileName}";
                            File.Delete(pieceFilePath);
                            break;
                    }
                }
                else
                {
                    PieceLibraryEntry libPiece = localHashDict[piece.PieceFullHierarchy];
                    // LastModified stores the network file's write time from the scan, not the
                    // copy time, so a file edited on the network after a sync compares as newer
                    // here.
                    libPiece.SyncState = piece.SyncState;

                    if (piece.LastModified < libPiece.LastModified)
                    {
                        libPiece.SyncState = eSyncState.OutOfDate;
                    }
                }
            }

            // Only network entries are listed, so local entries without a match drop out and are
            // left out of the next save.
            Pieces.Clear();
            foreach (PieceLibraryEntry piece in librayPieces)
            {
                Pieces.Add(piece);
            }

            FirePropertyChanged(nameof(Pieces));
        }

        /// <summary>
        /// Returns an empty list when the folder or XML file is missing, and null when the XML
        /// cannot be deserialized or holds no pieces.
        /// </summary>
        private static List<PieceLibraryEntry> GetLocalPieces(MainWindowViewModel mainVM)
        {
            FileInfo libraryFile = GetLibraryFile(mainVM);
            if (libraryFile == null || !libraryFile.Exists)
            {
                return new List<PieceLibraryEntry>();
            }

            try
            {
                PieceLibrary pieceLibrary;
                // FileShare.ReadWrite allows the read even while another handle has the file open
                // for writing.
                using (FileStream fileStream = new FileStream(libraryFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PieceLibrary));
                    pieceLibrary = (PieceLibrary)serializer.Deserialize(fileStream);
                }

                return pieceLibrary?.Pieces;
            }
            catch 
            { 
                return null;
            }
        }

        /// <summary>
        /// Runs on a worker thread and returns null when there are no concrete buyout entities, no
        /// jobs could be read, or no matching job with a piece drawing path exists. It indexes the
        /// ".cam" files in each immediate subfolder of the job's path by file name without
        /// extension. Each entity that has an IfcObj and a mark number becomes a NotSynced entry
        /// when its name is found.
        /// </summary>
        private List<PieceLibraryEntry> GetPieces()
        {
            IsProgressIndeterminate = true;
            ProgressString = "Asking CyteRel for job information";

            List<XcEntity> buyoutPieces = _mainVM.ActiveDoc.GetTree(eTreeStyle.Buyout)?.GetFlatTreeItems().Where(e => XcUtils.IsConcreteEntity(e)).ToList();
            if (buyoutPieces == null || buyoutPieces.Count == 0)
                return null;

            List<PtJob> jobs = new List<PtJob>();
            try
            {
                // Any error from ReadJobs is swallowed, which leaves the list empty, so the method
                // returns null below.
                _mainVM.CyteRelManager.CyteRelService.ReadJobs(jobs);
            }
            catch
            { }

            if (jobs.Count == 0)
                return null;

            IsProgressIndeterminate = false;
            Progress = 0f;
            ProgressString = "Loading";

            string projectNumber = _mainVM.ActiveDoc.GetProjectNumber();
            // The first job whose number ends with the project number wins, so a job numbered
            // "01234" also matches project "1234".
            PtJob job = jobs.FirstOrDefault(j => j.Number.EndsWith(projectNumber));
            if (job == null || string.IsNullOrEmpty(job.PieceDrawingPath))
                return null;

            string[] markNumberItemDirectories = Directory.GetDirectories(job.PieceDrawingPath);
            Dictionary<string, FileInfo> fileWithoutExtToFileInfo = new Dictionary<string, FileInfo>();

            // Each subfolder adds an equal share of 100; with 4 subfolders, Progress grows by 25
            // per folder.
            float message1Percent = 100f / markNumberItemDirectories.Length;
            foreach (string drawingPath in markNumberItemDirectories)
            {
                DirectoryInfo drawingDirectory = new DirectoryInfo(drawingPath);
                FileInfo[] drawingFiles = drawingDirectory.GetFiles();

                foreach (FileInfo drawing in drawingFiles)
                {
                    // The extension check is case-sensitive, and when two subfolders hold the same
                    // name, the first file found is kept.
                    if (drawing.Extension != ".cam"
                        || fileWithoutExtToFileInfo.ContainsKey(Path.GetFileNameWithoutExtension(drawing.Name)))
                        continue;

                    fileWithoutExtToFileInfo.Add(Path.GetFileNameWithoutExtension(drawing.Name), drawing);
                }

                Progress += message1Percent;
            }

            List<PieceLibraryEntry> pieces = new List<PieceLibraryEntry>();
            foreach (XcEntity piece in buyoutPieces)
            {
                if (piece.IfcObj == null)
                    continue;

                string markNumber = piece.MarkNumber;
                if (string.IsNullOrEmpty(markNumber))
                    continue;

                // For project "1234" and mark "56" the lookup key is "1234N56", which matches a
                // file named "1234N56.cam".
                string markNumberWithDrawingNumber = $"{projectNumber}N{markNumber}";
                if (fileWithoutExtToFileInfo.ContainsKey(markNumberWithDrawingNumber))
                {
                    FileInfo drawingFile = fileWithoutExtToFileInfo[markNumberWithDrawingNumber];

                    PieceLibraryEntry libEntry = new PieceLibraryEntry();
                    libEntry.PieceFullHierarchy = XcUtils.GetFullHierarchy(piece.IfcObj);
                    libEntry.NetworkFilePath = drawingFile.FullName;
                    libEntry.LastModified = drawingFile.LastWriteTime;
                    libEntry.FileName = drawingFile.Name;
                    libEntry.SyncState = eSyncState.NotSynced;
                    pieces.Add(libEntry);
                }
            }

            return pieces;
        }

        private static DirectoryInfo GetLibraryTemporaryDirectory(MainWindowViewModel mainVM)
        {
            FileInfo file = new FileInfo(mainVM.ActiveDoc.Filename);
            DirectoryInfo directory = file.Directory;
            if (directory == null)
                return null;

            return new DirectoryInfo(directory.FullName + "\\Temp\\" + Path.GetFileNameWithoutExtension(file.Name) + " Piece Library");
        }

        /// <summary>
        /// Returns null until the local folder has been created by a sync or a save, so a project
        /// that has never been synced reads as having no library.
        /// </summary>
        private static FileInfo GetLibraryFile(MainWindowViewModel mainVM)
        {
            DirectoryInfo directory = GetLibraryTemporaryDirectory(mainVM);
            if (!Directory.Exists(directory.FullName))
                return null;

            return new FileInfo(directory.FullName + "\\Piece Library.xml");
        }

        #endregion
    }
}
