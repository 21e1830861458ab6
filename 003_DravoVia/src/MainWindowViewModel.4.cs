using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC.IFC2x3;
using DravoVia.Laser;
using DravoVia.Settings;
using DravoVia.UI;
using Path = System.IO.Path;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        private void OnCameraTransformChanged(object sender, EventArgs e)
        {
            XcMatrix transform = (sender as XcCamera).Transform.ClearTranslation();
            bgn.CameraOverride.Transform = transform;
            bgo.CameraOverride.Transform = transform;
        }

        internal void OnLicensesUpdated(object sender, EventArgs e)
        {
            bool hideMarkups = bge.bcc();

            if (hideMarkups)
            {
                ShowMarkups = false;
            }

            if (!bge.Licenses.ContainsKey(ale.jnh("MainWindowViewModel.cs", 59186)) || !bge.LicenseActivationStatus[ale.jnh("MainWindowViewModel.cs", 59186)])
            {
                ShowQCPane = false;
            }

            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 61159));
            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 58697));
            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 59042));
            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 61849));
            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 57453));
            base.FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 61138));

            if (!(UsageReportUtils.StartRecordAdded))
            {
                UsageReportUtils.LicensesInitialized = true;
                UsageReportUtils.AddStartRecord(this);
            }
        }

        private async void RefreshLicenses()
        {
            bool licensesRefreshed = true;

            if (licensesRefreshed)
            {
                UsageReportUtils.LicensesInitialized = true;
            }
        }

        public string GetLatestTicketHash(List<Ticket> tickets)
        {
            Ticket latestTicket = tickets.FirstOrDefault();
            if (latestTicket == null)
            {
                return "";
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(latestTicket.LastUpdated.ToString().ToCharArray()));
        }

        private void CheckCompanySettingsPath()
        {
            if (string.IsNullOrEmpty(bgx.CustomPath) && !System.IO.Directory.Exists(bgx.UserSettings.CompanySettingsPath))
            {
                bhb.Error(ale.jnh("MainWindowViewModel.cs", 62195) + bgx.UserSettings.CompanySettingsPath);
                SetStatusMessage(ale.jnh("MainWindowViewModel.cs", 58133));
                string companySettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ale.jnh("MainWindowViewModel.cs", 61929);
                bgx.ChangeCompanySettingsPath(companySettingsPath);
                bgx.Load();
                bgx.LoadKeyboardShortcutSettings();
                return;
            }
        }

        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 62515))
            {
                if (ActiveDoc != null)
                {
                    ActiveDoc.PropertyChanged -= OnActiveDocPropertyChanged;
                    ActiveDoc.PropertyChanged += OnActiveDocPropertyChanged;
                }

                UpdateScreen();
                CachedImages.Clear();
            }
        }

        private void OnActiveDocPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 58711) || e.PropertyName == ale.jnh("MainWindowViewModel.cs", 60307))
            {
                UpdateWindowTitle();
                return;
            }

            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 61885))
            {
                this.DimensionManager.RebuildDimensions();
                this.DimensionManager.UpdateMeasurements();
                return;
            }

            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 57704))
            {
                this.DimensionManager.RebuildDimensions();
                return;
            }

            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 61604))
            {
                UsageReportUtils.AddEntityToQueue(bfs.SelectedEntity);
            }
        }

        private void UpdateWindowTitle()
        {
            string appName = Assembly.GetExecutingAssembly().GetName().Name;

            if (bfs == null || string.IsNullOrEmpty(bfs.Filename))
            {
                WindowTitle = appName;
                return;
            }

            string readOnly = ale.jnh("MainWindowViewModel.cs", 58254);
            string wasModified = ale.jnh("MainWindowViewModel.cs", 63355);

            string title = Path.GetFileName(bfs.Filename);
            string roPart = string.Empty;
            if (bfs.IsReadOnly)
            {
                roPart = readOnly;
            }
            string modPart = string.Empty;
            if (bfs.IsModified)
            {
                modPart = wasModified;
            }

            string windowTitlePart = ale.jnh("MainWindowViewModel.cs", 59858);
            WindowTitle = modPart + title + windowTitlePart + roPart + ale.jnh("MainWindowViewModel.cs", 63239) + appName;
        }

        public void DisplayMessage(string message)
        {
            bfv.ShowMessageBox(message, ale.jnh("MainWindowViewModel.cs", 62431), null);
        }

        public void DisplayBugReportWindow(BugReport report)
        {
            var bugReportWindow = new BugReportWindow(report);
            bugReportWindow.ShowDialog();
        }

        public MessageBoxResult DisplayMessageYesNo(string message)
        {
            return bfv.ShowMessageBoxYesNo(message, ale.jnh("MainWindowViewModel.cs", 58549));
        }

        public MessageBoxResult DisplayMessageYesNoCancel(string message)
        {
            return bfv.ShowMessageBoxYesNoCancel(message, ale.jnh("MainWindowViewModel.cs", 60580));
        }

        public void ShowCriticalNotes()
        {
            bfv.CriticalNoteShown = true;
            if (bgv != null)
            {
                bgv.Close();
                bgv = null;
            }

            if (IsUnitTesting)
                return;

            if (bfs != null && bfs.SelectedEntity != null)
            {
                if (bfs.SelectedEntity.HasNote && bfs.SelectedEntity.IsNoteCritical)
                {
                    var notesWindow = new NotesWindow(this)
                    {
                        DataContext = ActiveDoc.SelectedEntity,
                        Owner = Application.Current.MainWindow
                    };
                    GraphicsOptionsManager.ApplyTheme(notesWindow);
                    
                    // start NotesWindow when main window is done processing
                    Application.Current.MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (notesWindow.TxtNote.Document.Blocks.Count == 1 && string.IsNullOrWhiteSpace(new TextRange(notesWindow.TxtNote.Document.ContentStart, notesWindow.TxtNote.Document.ContentEnd).Text))
                        {
                            return;
                        }

                        notesWindow.ShowDialog();
                    }));
                }

                if (bfs.ActiveTree != null && bfs.ActiveTree.Style == eTreeStyle.eTreeBoM)
                {
                    var criticalBraceEntities = bfs.ActiveTree.GetFlatTreeItems().Where(BracingManager.IsBrace).ToList();
                    Dictionary<string, XcBraceLineItem> braceLineItems = new Dictionary<string, XcBraceLineItem>();
                    foreach (var criticalBrace in criticalBraceEntities)
                    {
                        if (criticalBrace.LinkedEntities.Count == 2)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                XcEntity braced = criticalBrace.LinkedEntities[i];
                                if (braced == null)
                                {
                                    if (i == 1)
                                    {
                                        braced = criticalBrace.Parent;
                                    }
                                }

                                if (braced != null && bfs.SelectedEntity == braced)
                                {

                                    var braceName = criticalBrace.TreeName;
                                    if (criticalBrace.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 59244)))
                                    {
                                        braceName = criticalBrace.CustomData[ale.jnh("MainWindowViewModel.cs", 59244)];
                                    }
                                    var braceLineKey = braceName + ale.jnh("MainWindowViewModel.cs", 62611) + criticalBrace.Parent.TreeName;

                                    if (braceLineItems.ContainsKey(braceLineKey))
                                    {
                                        braceLineItems[braceLineKey].Count++;
                                        braceLineItems[braceLineKey].Entities.Add(criticalBrace);
                                    }
                                    else
                                    {
                                        XcBraceLineItem braceLineItem = new XcBraceLineItem
                                        {
                                            ParentName = criticalBrace.Parent.MarkNumber,
                                            BraceName = braceName,
                                            Count = 1,
                                            Adding = i == 1,
                                            ImgSource = criticalBrace.ImgSource
                                        };

                                        braceLineItem.Entities.Add(criticalBrace);
                                        braceLineItem.Entities.Add(criticalBrace.Parent);

                                        braceLineItems.Add(braceLineKey, braceLineItem);
                                    }
                                }
                            }
                        }
                    }

                    if (braceLineItems.Count > 0)
                    {
                        bgv = new CriticalBracesWindow(braceLineItems.Values.ToList());
                        bgv.Owner = Application.Current.MainWindow;
                        GraphicsOptionsManager.ApplyTheme(bgv);
                        SnapWindowLocation(bgv);

                        // start CriticalBracesWindow when main window is done processing
                        Application.Current.MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            bgv.ShowDialog();
                        }));
                    }
                }
            }
        }

        public bool IsUnitTesting
        {
            get
            {
                return (!(bfv is DialogService));
            }
        }

        public void ShowFileMenu()
        {
            if (!IsUnitTesting)
            {
                return;
            }

            foreach (var item in bge.LicenseActivationStatus)
            {
                bge.LicenseActivationStatus[item.Key] = true;
            }

            OnLicensesUpdated(null, null);
        }

        public void HideFileMenu()
        {
            if (!IsUnitTesting)
            {
                return;
            }

            foreach (var item in bge.LicenseActivationStatus)
            {
                bge.LicenseActivationStatus[item.Key] = false;
            }

            OnLicensesUpdated(null, null);
        }

        public void ProgressChanged(int percentProgress, string status)
        {
            Progress = percentProgress;
            SetStatusMessage(status);
        }

        private async Task<XcMethodResult> OpenIfcFileAsync(string filename, bool readOnly, bool runAsync)
        {
            OpenIfcCommand.IsEnabled = false;
            if (bfs != null && !readOnly && bfs.IsModified)
            {
                try
                {
                    string autoSavePath = Path.Combine(bfs.WorkingDirectory, Path.GetFileNameWithoutExtension(filename) + bfv.AutoSaveExtension);
                    await bfs.Save(autoSavePath, true, true);
                }
                catch (Exception e)
                {
                    if (DravoViaCommandLoader.ErrorLogger.bbj)
                    {
                        DravoViaCommandLoader.ErrorLogger.Log(e);
                    }
                    foreach (XcEntity entity in bfs.RootEntity.ContainedObjects)
                    {
                        entity.IsSelected = false;
                    }
                }
            }
            OpenIfcCommand.CustomData = "";
            if (bfs != null)
            {
                OpenIfcCommand.CustomData = bfs.Filename;
            }
            Task<XcMethodResult> task = bfs.OpenIfc(filename, readOnly, bgx.ToIfcSettings(runAsync, false, bge, ""), bfv);
            bge.StartPZTimers(PZTracking.IssueStatusesViewed, PZTracking.IssueStatusesOpenViewed);
            XcMethodResult openResult = await task;
            return openResult;
        }

        private void UpdateActiveDoc()
        {
            if (bfs == null)
            {
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 58171));
                return;
            }
            else
            {

                Stopwatch stopwatch = new Stopwatch();
                if (bfs.IfcDoc != null)
                {
                    foreach (IfcProduct product in bfs.IfcDoc.Products)
                    {
                        if (bfs.IfcDoc.Geometry.ContainsKey(product.id))
                        {
                            var geometry = bfs.IfcDoc.Geometry[product.id];
                            if (product is IfcTendon || product is IfcReinforcingMesh || XcUtils.IsCageRebar(product))
                            {
                                if (geometry is XcModel)
                                {
                                    foreach (var mesh in (geometry as XcModel).Meshes)
                                    {
                                        mesh.Origin = mesh.GetExtents(true).GetCenterPoint();
                                    }
                                }
                            }
                        }
                    }
                    TreeBuilder.AttachGeometry(bfs);

                    foreach (XcEntity existingEntity in bfs.GetTree(eTreeStyle.eTreeTypes).GetFlatTreeItems(true))
                    {
                        if (existingEntity.Geometry != null)
                        {
                            if (existingEntity.Geometry is XcModel)
                            {
                                foreach (var mesh in (existingEntity.Geometry as XcModel).Meshes)
                                {
                                    SetMeshProperties(existingEntity, mesh);
                                }
                            }
                            else
                            {
                                SetMeshProperties(existingEntity, existingEntity.Geometry);
                            }
                        }
                    }

                    stopwatch.Start();
                    System.Threading.Tasks.Parallel.ForEach(bfs.IfcDoc.Geometry.Values, mdl =>
                    {
                    });

                    var geomLayer = GetGeometryLayer();
                    foreach (var mdl in bfs.IfcDoc.Geometry.Values)
                    {
                        geomLayer.Geometry.Add(mdl);
                    }
                    stopwatch.Stop();
                }

                // Update scene geometry
                Scene.ResizeBasePlane();
                stopwatch.Reset();
                stopwatch.Start();
                GetGeometryLayer().GenerateOctree();
                stopwatch.Stop();

                GraphicsOptionsManager.SetGraphicsOptions(bfs, GetGeometryLayer(), bgx);

                if (string.IsNullOrEmpty(bfs.MeasurementRounding))
                {
                    bfs.MeasurementRounding = bgx.UserSettings.SelectedMeasurementRounding;
                }

                // Check if this model has form model for laser
                if (bfs.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 61928)))
                {
                    FileInfo formTexture = null;
                    if (bfs.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 63569)))
                    {
                        formTexture = ResourceUtils.GetFile(bfs, ale.jnh("MainWindowViewModel.cs", 63289), ale.jnh("MainWindowViewModel.cs", 63208));
                    }

                    var objData = ObjReader.Read(ResourceUtils.GetFile(bfs, ale.jnh("MainWindowViewModel.cs", 57954), ale.jnh("MainWindowViewModel.cs", 63208)).FullName, formTexture != null ? formTexture.Name : null);
                    if (objData.Model != null)
                    {
                        LaserManager.FormModel = objData.Model;
                        LaserManager.FormLayer.Clear();
                        LaserManager.FormLayer.Geometry.Add(objData.Model);
                        LaserManager.UpdateFormLayerTransform();
                        LaserManager.FormLayer.IsVisible = false;
                    }
                }

                var codeCompliance = bfs.GetTree(eTreeStyle.eTreeCodeCompliance);
                if (codeCompliance != null && codeCompliance.Items.Count == 1 && codeCompliance.Items[0].ImgSource == ale.jnh("MainWindowViewModel.cs", 60133))
                {
                    Task.Factory.StartNew(() =>
                    {
                        bfs.RunCodeAnalysis(false, false);
                    });
                }
                Scene.WatermarkText = bfs.Watermark;

                UpdateWindowTitle();
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 61742));
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 58171));

                bfs.IsModified = false;
                bgj = false;
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 63109));

                ViewManager.ShowAll();
                ViewManager.ZoomToFit();

                Scene.OriginalExtents = Scene.GetExtents(null).Clone();

                if (bfs.XmlResult != null)
                {
                    string appVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
                    var splitDocVersion = bfs.XmlResult.Message.Split('.');
                    Version modelVersion = new Version(int.Parse(splitDocVersion[0]), int.Parse(splitDocVersion[1]), int.Parse(splitDocVersion[2]), int.Parse(splitDocVersion[3]));
                    var splitApplicationVersion = appVersion.Split('.');
                    Version currentVersion = new Version(int.Parse(splitApplicationVersion[0]), int.Parse(splitApplicationVersion[1]), int.Parse(splitApplicationVersion[2]), int.Parse(splitApplicationVersion[3]));
                    if (modelVersion > currentVersion)
                    {
                        DisplayMessage(ale.jnh("MainWindowViewModel.cs", 58513));
                        bgl = true;
                    }
                }

                var tickets = Tools[ale.jnh("MainWindowViewModel.cs", 60065)] as RevisionManagmentTool;
                tickets.RevisionEntries.Clear();
                if (bfs.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 58948)))
                {
                    var revisionEntries = CustomDataUtils.DeserializeRevisionEntries(bfs.CustomData[ale.jnh("MainWindowViewModel.cs", 58948)]);
                    foreach (var entry in revisionEntries)
                    {
                        tickets.RevisionEntries.Add(entry);
                    }
                }
            }
        }
        
        private void SetMeshProperties(XcEntity entity, XcGeometry geometry)
        {
            string type = null;
            if (entity.ObjectType != null)
            {
                type = entity.ObjectType;

            }

            IfcColor c = bgx.IfcColorSettings.GetColor(type, entity.IfcObj.GetType().Name);
            if (c != null)
            {
                geometry.DrawColor = c.GetXcColor();
            }

            if (XcUtils.IsStWConcreteObjectType(type))
            {
                if (geometry is XcModel)
                {
                    (geometry as XcModel).EdgeColor = bgx.UserSettings.ConcreteWireframeColor;
                }
                else if (geometry is XcMesh)
                {
                    (geometry as XcMesh).EdgeColor = bgx.UserSettings.ConcreteWireframeColor;
                }
            }
            else
            {
                if (geometry is XcModel)
                {
                    (geometry as XcModel).EdgeColor = bgx.UserSettings.WireFrameColor;
                }
                else if (geometry is XcMesh)
                {
                    (geometry as XcMesh).EdgeColor = bgx.UserSettings.WireFrameColor;
                }
            }
        }

        private void OpenIfc()
        {
            if (!PromptForSave())
                return;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ale.jnh("MainWindowViewModel.cs", 59407);
            openFileDialog.ReadOnlyChecked = Settings.UserSettings.ReadOnlyIFC;
            if (openFileDialog.ReadOnlyChecked)
            {
                openFileDialog.Title = ale.jnh("MainWindowViewModel.cs", 63595);
            }
            if (openFileDialog.ShowDialog() != true)
                return;
            OpenIfc(openFileDialog.FileName, openFileDialog.ReadOnlyChecked, true);
        }

        public async void OpenIfc(string filename, bool readOnly, bool runAsync)
        {
            {
                if (bfs != null)
                {
                    LogServiceManager.PerformAction(LogServiceActionName.LoadNewModel);
                }

                if (ActiveDoc == null)
                {
                    bfs = new XcDoc(new IFCSettings("Default"));
                    ActiveDoc = bfs;
                }

                var taskResult = await OpenIfcFileAsync(filename, readOnly, runAsync);
                if (taskResult.Success)
                {
                }
                else
                {
                    ShowAlert(taskResult.Message, XcAlertStatus.FAILED);
                    UpdateWindowTitle();
                }
            }
        }

        public void OpenPath(string path, bool readOnly)
        {
            FileInfo fi = new FileInfo(path);
            var accessTime = fi.LastAccessTime;
            var writeTime = fi.LastWriteTime;

            OpenIfcCommand.CustomData = path + ale.jnh("MainWindowViewModel.cs", 57895) + accessTime + ale.jnh("MainWindowViewModel.cs", 60510) + writeTime;

            OpenIfc(path, readOnly, true);
        }

        public void CloseIfc()
        {
            bool flag = true;
            if (!IsUnitTesting)
            {
                flag = PromptForSave();
            }

            if (flag)
            {
                // Clear the active model
                ActiveDoc = null;
            }
        }
    }
}
