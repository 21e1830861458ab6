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
using AsyncHelpers = DravoVia.Core.AsyncHelpers;
using Cursor = System.Windows.Input.Cursor;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        public void CleanUpTempFiles()
        {
            // Clean up xrytmp files
            var tempDir = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath());
            foreach (var file in tempDir.GetFiles().Where(a => a.Name.Contains("_tmpXccImport") && a.Extension == ".xrytmp"))
            {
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
            if (bgz.Count > 0 && File.Exists(bgz[0]))
                OpenIfc(bgz[0], false, true);
        }

        public void SetCursor(Cursor cursor, bool setInputCursor)
        {
            if (IsUnitTesting) return;
            if (setInputCursor)
            {
                Mouse.OverrideCursor = cursor != Cursors.Arrow ? cursor : null;
            }
            ((MainWindow)Application.Current.MainWindow).graphicsControl.Cursor = cursor;
        }

        private void NotesCommandAction()
        {
            bji();
        }

        private void ShowCriticalBracesWindow()
        {
            bgv.Show();
        }

        private void CompleteNotesAuth(Task action)
        {
            ClearInfoMessage();
        }

        private void CompleteMyDrawingsAuth(Task action)
        {
            ClearInfoMessage();
        }

        private void RepaintInternal()
        {
            ((object)bfu as XcGLControl)?.Draw();
            bjf = 0;
        }

        private async void CheckForNewTickets()
        {
            if (bft.ClientStatus != APIUtils.ETokenResponse.Valid)
                return;

            try
            {
                NewTicketMessageVisibility = System.Windows.Visibility.Collapsed;
                var userSettings = Settings.UserSettings;
                List<Ticket> tickets = (await bft.ApiTicketsUserAsync(Environment.UserName)).ToList();
                if (tickets.Any())
                {
                    tickets.Sort((a, b) => DateTime.Compare(a.LastUpdated, b.LastUpdated));
                    tickets.Reverse();
                    string latestHash = GetLatestTicketHash(tickets);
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
            await bge.bbx();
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
                    await Task.Factory.StartNew(() =>
                    {
                        loadResult = doc.Load(pathName, loadOption, progress, Settings.UniversalIfcSettings.GetMergePropertyString());
                    });
                }
                else
                {
                    loadResult = doc.Load(pathName, loadOption, progress, Settings.UniversalIfcSettings.GetMergePropertyString());
                }

                foreach (XcEntity entity in doc.GetTree(eTreeStyle.Default).GetFlatTreeItems(true))
                {
                    string imgSource = entity.ImgSource;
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
                bhb.Info("Load time: " + stopwatch.ElapsedMilliseconds.ToString() + " ms");
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.ToString();
            }

            Progress = 0d;
            ProgressVisibility = System.Windows.Visibility.Collapsed;
            ClearStatusMessage();
            IsRibbonEnabled = true;
            if (!string.IsNullOrEmpty(result.Message))
            {
                bhb.Info(result.Message);
                DisplayMessage(result.Message);
            }
            if (result.Success)
            {
                ActiveDoc = doc;
            }
            return result;
        }

        private async void ProcessIfcStory(string PathName, bool loadOption = false, bool loadAsync = false)
        {
            if (!File.Exists(PathName))
            {
                bgz.Remove(PathName); // remove from list if not exists
                bhb.Error("File does not exist at path: " + PathName);
                DisplayMessage("File does not exist at path: " + PathName);
                return;
            }
            ActiveDoc = null;

            bhb.Info("Opening IFC File: " + PathName);

            ProgressVisibility = System.Windows.Visibility.Visible;
            IsRibbonEnabled = false;
            
            FileInfo info = new(PathName);
            _ = info.LastAccessTime;
            DateTime lastWriteTime = info.LastWriteTime;

            OpenIfcCommand.CustomData = PathName + MacroRecorder.OpenDelimiter + lastWriteTime
                                                 + MacroRecorder.OpenDelimiter2 + lastWriteTime;
            OpenMostRecentFileCommand.CustomData = PathName + MacroRecorder.OpenDelimiter + lastWriteTime
                                                            + MacroRecorder.OpenDelimiter2 + lastWriteTime;
            if (loadAsync)
            {
                bgk = await LoadIfcDocumentAsync(PathName, loadOption, true);
            }
            else
            {
                bgk = AsyncHelpers.RunSync(() => LoadIfcDocumentAsync(PathName, loadOption, false));
            }

            if (bgz.Contains(PathName))
            {
                bgz.Remove(PathName);
                bgz.Insert(0,PathName);
            }
            else if (bgz.Count < 11)
            {
                bgz.Insert(0,PathName);
            }
            else
            {
                bgz.RemoveAt(bgz.Count - 1);
                bgz.Insert(0,PathName);
            }
            FirePropertyChanged("RecentFileItems");
            
            bgx.UserSettings.RecentFilesCollection.Clear();
            foreach (string recentFile in bgz)
            {
                bgx.UserSettings.RecentFilesCollection.Add(recentFile);
            }
            
            bgx.Save();
        }
    }
}
