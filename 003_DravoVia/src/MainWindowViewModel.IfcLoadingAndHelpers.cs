/*
 * Holds the main window view model's IFC loading path and a set of small UI helpers.
 * ProcessIfcStory checks the file, clears the active document, tags the open commands with the
 * path and write time, then awaits or blocks on LoadIfcDocumentAsync. LoadIfcDocumentAsync loads a
 * fresh XcDoc, adjusts some materials, resets the progress and ribbon state, and makes the
 * document active only on success. ProcessIfcStory then moves the path to the front of _recentIFCs
 * and rewrites and saves the recent files in user settings. The other helpers toggle panes, set
 * cursors, repaint, clean temp files and check for new tickets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Graphics.OpenGL;
using DravoVia.IFC;
using DravoVia.UI;
using Cursor = System.Windows.Input.Cursor;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        public void CleanUpTempFiles()
        {
            // Clean up xrytmp files
            var tempDir = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath());
            // Only temp files whose name contains "_tmpXccImport" and whose extension is exactly
            // ".xrytmp" are deleted; the extension check is case-sensitive.
            foreach (var file in tempDir.GetFiles().Where(a => a.Name.Contains("_tmpXccImport") && a.Extension == ".xrytmp"))
            {
                // A file that cannot be deleted, such as one still open, is skipped so the rest
                // are still removed.
                try
                {
                    System.IO.File.Delete(file.FullName);
                }
                catch
                {
                    // ignored
                }
            }
        }

        public XcLayer GetGeometryLayer()
        {
            XcLayer layer;
            // The geometry layer is created on first use with hit testing on; a layer that already
            // exists is returned without changing its settings.
            if (!Scene.HasLayer(LayerName.GEOMETRY))
            {
                layer = new XcLayer();
                layer.HitTestEnabled = true;
                Scene.AddLayer(LayerName.GEOMETRY, layer);
            }
            else
                layer = Scene.GetLayer(LayerName.GEOMETRY);

            return layer;
        }

        private void ModelTreeFlyOutMethod()
        {
            // Each of these toggles flips one visibility flag, so calling it twice restores the
            // pane's state.
            ShowModelTree = !ShowModelTree;
        }

        private void ShowMarkupsToggle()
        {
            ShowMarkups = !ShowMarkups;
        }

        private void ContentsFlyoutMethod()
        {
            ShowQCPane = !ShowQCPane;
        }

        public void OpenLocation(string path)
        {
            // Explorer's /select opens the containing folder with the file highlighted; the quotes
            // keep paths with spaces together, and nothing happens for a missing file.
            if (File.Exists(path))
            {
                new Process()
                {
                    StartInfo = new ProcessStartInfo("explorer.exe", $"/select,\"{path}\"")
                    {
                        UseShellExecute = true,
                    },
                }.Start();
            }
        }

        private void ReopenAction()
        {
            // ProcessIfcStory inserts each opened path at index 0, so this reopens the most
            // recently opened file when it still exists.
            if (_recentIFCs.Count > 0 && File.Exists(_recentIFCs[0]))
                OpenIfc(_recentIFCs[0], false, true);
        }

        public void SetCursor(Cursor cursor, bool setInputCursor = false)
        {
            // Returns before touching Application.Current.MainWindow, which the cast below
            // requires to be a MainWindow.
            if (IsUnitTesting) return;
            if (setInputCursor)
            {
                // Setting Mouse.OverrideCursor to null for the arrow removes the override, so
                // elements show their own cursors again.
                Mouse.OverrideCursor = cursor != Cursors.Arrow ? cursor : null;
            }
            ((MainWindow)Application.Current.MainWindow).graphicsControl.Cursor = cursor;
        }

        private void NotesCommandAction()
        {
            ShowCriticalNotes();
        }

        private void ShowCriticalBracesWindow()
        {
            CriticalBracesWindow_.Show();
        }

        private void CompleteNotesAuth(Task action)
        {
            // The task passed in is not inspected; the info message is cleared whatever the
            // outcome.
            ClearInfoMessage();
        }

        private void CompleteMyDrawingsAuth(Task action)
        {
            ClearInfoMessage();
        }

        private void RepaintInternal()
        {
            ((object)GraphicsControl_ as XcGLControl)?.Draw();
            // The draw runs only when GraphicsControl_ is an XcGLControl, but Counter_ is reset
            // either way.
            Counter_ = 0;
        }

        private async void CheckForNewTickets()
        {
            // The ticket check runs only with a valid API token.
            if (Client_.ClientStatus != APIUtils.ETokenResponse.Valid)
                return;

            try
            {
                // The banner is hidden before the request, so a failed call, which the catch
                // swallows, leaves it hidden.
                NewTicketMessageVisibility = System.Windows.Visibility.Collapsed;
                var userSettings = Settings.UserSettings;
                List<Ticket> tickets = (await Client_.ApiTicketsUserAsync(Environment.UserName)).ToList();
                if (tickets.Any())
                {
                    tickets.Sort((a, b) => DateTime.Compare(a.LastUpdated, b.LastUpdated));
                    // Sorting by LastUpdated ascending and then reversing puts the newest ticket
                    // first before the hash is taken.
                    tickets.Reverse();
                    string latestHash = GetLatestTicketHash(tickets);
                    // On first use, with no stored hash, the current hash is only recorded and no
                    // banner is shown; later the banner shows whenever the stored hash differs.
                    if (string.IsNullOrEmpty(userSettings.LastTicketHash))
                    {
                        userSettings.LastTicketHash = latestHash;
                    }
                    else if (!string.Equals(userSettings.LastTicketHash, latestHash))
                    {
                        NewTicketMessageVisibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        private async Task AwaitPendingWorkAsync()
        {
            await LicenseManager_.ReleaseActivationsAsync();
        }

        private async Task<XcMethodResult> LoadIfcDocumentAsync(string pathName, bool loadOption, bool runInBackground)
        {
            var result = new XcMethodResult();
            var doc = new XcDoc();
            try
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                XcMethodResult loadResult = null;
                ReportProgressDelegate progress = ProgressChanged;
                if (runInBackground)
                {
                    // With runInBackground, doc.Load runs on a task-pool thread, so
                    // ProgressChanged can be called off the calling thread; otherwise it runs on
                    // the caller's thread.
                    await Task.Factory.StartNew(() =>
                    {
                        loadResult = doc.Load(pathName, loadOption, progress, Settings.UniversalIfcSettings.GetMergePropertyString());
                    });
                }
                else
                {
                    loadResult = doc.Load(pathName, loadOption, progress, Settings.UniversalIfcSettings.GetMergePropertyString());
                }

                foreach (XcEntity entity in doc.Entities)
                {
                    string imgSource = entity.ImgSource;
                    // Entities whose ImgSource is one of these five values get SpecularPower 0.5
                    // on their single mesh or on every mesh of their model.
                    if (imgSource == "img_source_1" || imgSource == "img_source_2" || imgSource == "img_source_3" ||
                        imgSource == "img_source_4" || imgSource == "img_source_5")
                    {
                        if (entity.Geometry is XcMesh mesh)
                        {
                            mesh.MeshData.Material.SpecularPower = 0.5f;
                        }
                        else if (entity.Geometry is XcModel model)
                        {
                            foreach (XcMesh modelMesh in model.Meshes)
                            {
                                modelMesh.MeshData.Material.SpecularPower = 0.5f;
                            }
                        }
                    }
                }

                result.Success = loadResult.Success;
                result.Message = loadResult.Message;
                // A failed load resets progress and the ribbon, shows the message and returns
                // here, so it skips the shared reset below and shows the message only once.
                if (!result.Success)
                {
                    Progress = 0d;
                    ProgressVisibility = System.Windows.Visibility.Collapsed;
                    ClearStatusMessage();
                    IsRibbonEnabled = true;
                    DisplayMessage(result.Message);
                    return result;
                }

                stopwatch.Stop();
                // The load time is logged only for loads that succeed.
                Log.Info("Load time: " + stopwatch.ElapsedMilliseconds.ToString() + " ms");
            }
            catch (Exception ex)
            {
                result.Success = false;
                // The full exception text becomes the message, and the block below logs and
                // displays it.
                result.Message = ex.ToString();
            }

            Progress = 0d;
            ProgressVisibility = System.Windows.Visibility.Collapsed;
            ClearStatusMessage();
            IsRibbonEnabled = true;
            if (!string.IsNullOrEmpty(result.Message))
            {
                Log.Info(result.Message);
                DisplayMessage(result.Message);
            }
            if (result.Success)
            {
                // The new document replaces ActiveDoc only on success; a failed load leaves
                // ActiveDoc as ProcessIfcStory set it, null.
                ActiveDoc = doc;
            }
            return result;
        }

        private async void ProcessIfcStory(string PathName, bool loadOption = false, bool loadAsync = false)
        {
            if (!File.Exists(PathName))
            {
                // A missing file is dropped from the recent list, and the method returns before
                // any progress or ribbon state changes.
                _recentIFCs.Remove(PathName); // remove from list if not exists
                Log.Error("File does not exist at path: " + PathName);
                DisplayMessage("File does not exist at path: " + PathName);
                return;
            }
            // The previous document is cleared before loading, so it stays cleared if the load
            // fails.
            ActiveDoc = null;

            Log.Info("Opening IFC File: " + PathName);

            ProgressVisibility = System.Windows.Visibility.Visible;
            IsRibbonEnabled = false;
            
            FileInfo info = new(PathName);
            _ = info.LastAccessTime;
            DateTime lastWriteTime = info.LastWriteTime;

            // Both commands carry the path, then OpenDelimiter, the last write time,
            // OpenDelimiter2 and the last write time again.
            OpenIfcCommand.CustomData = PathName + MacroRecorder.OpenDelimiter + lastWriteTime
                                                 + MacroRecorder.OpenDelimiter2 + lastWriteTime;
            OpenMostRecentFileCommand.CustomData = PathName + MacroRecorder.OpenDelimiter + lastWriteTime
                                                            + MacroRecorder.OpenDelimiter2 + lastWriteTime;
            if (loadAsync)
            {
                _lastResult = await LoadIfcDocumentAsync(PathName, loadOption, true);
            }
            else
            {
                // The synchronous option asks for no background task and hands the load to
                // AsyncHelpers.RunSync instead of awaiting it.
                _lastResult = AsyncHelpers.RunSync(() => LoadIfcDocumentAsync(PathName, loadOption, false));
            }

            // The recent list is updated whether or not the load succeeded, and it holds at most
            // 11 paths. A path already present moves to the front. With 11 entries, a new path
            // drops the last one and goes to index 0, so the count stays 11.
            if (_recentIFCs.Contains(PathName))
            {
                _recentIFCs.Remove(PathName);
                _recentIFCs.Insert(0,PathName);
            }
            else if (_recentIFCs.Count < 11)
            {
                _recentIFCs.Insert(0,PathName);
            }
            else
            {
                _recentIFCs.RemoveAt(_recentIFCs.Count - 1);
                _recentIFCs.Insert(0,PathName);
            }
            FirePropertyChanged("RecentFileItems");
            
            // The saved recent files are rebuilt from _recentIFCs in the same order, most recent
            // first, before the settings are saved.
            Settings_.UserSettings.RecentFilesCollection.Clear();
            foreach (string recentFile in _recentIFCs)
            {
                Settings_.UserSettings.RecentFilesCollection.Add(recentFile);
            }
            
            Settings_.Save();
        }

        /// <summary>
        /// Looks for the help documents shipped beside the program (the manual Help opens, the release notes
        /// ReleaseNotes shows) and logs those that are missing.
        /// </summary>
        private void LoadHelpDocs()
        {
            string dir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Each name starts with a backslash because it is appended to the directory without a
            // path separator.
            foreach (string helpDoc in new[] { @"\XceleRAYtor_Manual.pdf", @"\releaseNotes.md" })
            {
                if (!File.Exists(dir + helpDoc))
                    Log.Warn("Help document not found: " + dir + helpDoc);
            }
        }

        /// <summary>
        /// Gives the main window's file menu and quick access items the view model's commands.
        /// </summary>
        private void WireCommands()
        {
            // Does nothing when there is no application or its main window is not a MainWindow.
            if (Application.Current?.MainWindow is not MainWindow window)
                return;

            window.mnuOpenIfc.Command = OpenIfcCommand;
            window.mnuSave.Command = SaveDataCommand;
            window.mnuSaveAs.Command = SaveAsCommand;
            window.mnuSettings.Command = SettingsCommand;
            window.QuickUndo.Command = UndoCommand;
        }

        /// <summary>
        /// The file menu lists the recent files (RecentFilesCollection): tells it the list changed.
        /// </summary>
        private void UpdateRecentFilesMenu()
        {
            FirePropertyChanged(nameof(RecentFilesCollection));
        }

        /// <summary>
        /// Once the managers exist, applies the settings to what they show (AnnotationManager and the others
        /// listen to SettingsChanged).
        /// </summary>
        private void AnnotationCommand_SettingsClick(object sender, RoutedEventArgs e)
        {
            // With no subscribers the null-conditional call does nothing.
            SettingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
