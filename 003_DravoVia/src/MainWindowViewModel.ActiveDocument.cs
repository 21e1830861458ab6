/*
 * Manages the main window's active document: it reacts to camera, license and document property
 * events, builds the window title, shows dialogs and loads a newly set document into the 3D scene.
 * When the document collection reports its watched property, OnDocumentPropertyChanged attaches
 * OnActiveDocPropertyChanged to the current ActiveDoc, and that handler refreshes the title,
 * rebuilds dimensions or queues the selection for usage reporting. UpdateActiveDoc carries a
 * loaded document's geometry into the geometry layer and then sets up rounding, the laser form,
 * code analysis, view extents, the version check and revision entries. The parameterless OpenIfc
 * asks for a file and hands it to OpenIfc(filename, ...), which passes it to ProcessIfcStory.
 * IsUnitTesting, derived from the DialogService_ type, decides whether save prompts run, whether
 * note windows are built and whether the license test hooks act.
 */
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
        /// <summary>
        /// Gives the scale and axes overlays the camera's rotation with its translation cleared, so
        /// they turn with the view but stay in place; the sender must be an XcCamera, because the
        /// as-cast result is dereferenced straight away.
        /// </summary>
        private void OnCameraTransformChanged(object sender, EventArgs e)
        {
            XcMatrix transform = (sender as XcCamera).Transform.ClearTranslation();
            _scaleLayer.CameraOverride.Transform = transform;
            _axesLayer.CameraOverride.Transform = transform;
        }

        /// <summary>
        /// Recomputes license-dependent UI state, raises six property-changed notifications so
        /// bindings read it again, and adds the usage start record once, guarded by
        /// StartRecordAdded. ShowFileMenu and HideFileMenu call it directly with null arguments.
        /// </summary>
        internal void OnLicensesUpdated(object sender, EventArgs e)
        {
            bool hideMarkups = LicenseManager_.HasNoActiveLicense();

            if (hideMarkups)
            {
                // This method only ever clears ShowMarkups; it never sets it back to true.
                ShowMarkups = false;
            }

            // The || short-circuits, so the activation status is read only when Licenses holds the
            // key; a missing license or an inactive one both hide the QC pane.
            if (!LicenseManager_.Licenses.ContainsKey(ale.jnh("MainWindowViewModel.cs", 59186)) || !LicenseManager_.LicenseActivationStatus[ale.jnh("MainWindowViewModel.cs", 59186)])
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
                // LicensesInitialized is set before AddStartRecord, which receives this view
                // model.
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

        /// <summary>
        /// Treats the first ticket in list order as the latest; nothing here sorts, so the caller's
        /// ordering decides. An empty list gives an empty string. Otherwise it returns the Base64
        /// of the UTF-8 bytes of LastUpdated.ToString(); for example, text "AB" becomes bytes 0x41
        /// 0x42 and then "QUI=".
        /// </summary>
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
            // Runs only when no custom path is set and the configured company settings folder does
            // not exist; an existing folder or any custom path leaves the settings untouched.
            if (string.IsNullOrEmpty(Settings_.CustomPath) && !System.IO.Directory.Exists(Settings_.UserSettings.CompanySettingsPath))
            {
                Log.Error(ale.jnh("MainWindowViewModel.cs", 62195) + Settings_.UserSettings.CompanySettingsPath);
                SetStatusMessage(ale.jnh("MainWindowViewModel.cs", 58133));
                // The folder is built by plain string concatenation onto the roaming AppData path,
                // so the appended value must carry its own separator.
                string companySettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ale.jnh("MainWindowViewModel.cs", 61929);
                // The path is switched first, and the settings and keyboard shortcuts are reloaded
                // afterwards.
                Settings_.ChangeCompanySettingsPath(companySettingsPath);
                Settings_.Load();
                Settings_.LoadKeyboardShortcutSettings();
                return;
            }
        }

        /// <summary>
        /// Handles a single property name from the document source: it re-attaches the
        /// active-document handler, calls Refresh and empties CachedImages.
        /// </summary>
        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 62515))
            {
                if (ActiveDoc != null)
                {
                    // Removing before adding keeps exactly one subscription on the current
                    // document even if this event fires repeatedly for it; -= is a no-op when the
                    // handler is not attached.
                    ActiveDoc.PropertyChanged -= OnActiveDocPropertyChanged;
                    ActiveDoc.PropertyChanged += OnActiveDocPropertyChanged;
                }

                Refresh();
                CachedImages.Clear();
            }
        }

        /// <summary>
        /// Dispatches on the changed property name. Each branch returns, so at most one action runs
        /// per event.
        /// </summary>
        private void OnActiveDocPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 58711) || e.PropertyName == ale.jnh("MainWindowViewModel.cs", 60307))
            {
                UpdateWindowTitle();
                return;
            }

            if (e.PropertyName == ale.jnh("MainWindowViewModel.cs", 61885))
            {
                // This property needs both a dimension rebuild and a measurement update, while the
                // next one needs only the rebuild.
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
                // Queues the current selection for usage reporting.
                UsageReportUtils.AddEntityToQueue(ActiveDoc_.SelectedEntity);
            }
        }

        /// <summary>
        /// With no document or no filename, the title is just the executing assembly's name.
        /// </summary>
        private void UpdateWindowTitle()
        {
            string appName = Assembly.GetExecutingAssembly().GetName().Name;

            if (ActiveDoc_ == null || string.IsNullOrEmpty(ActiveDoc_.Filename))
            {
                WindowTitle = appName;
                return;
            }

            string readOnly = ale.jnh("MainWindowViewModel.cs", 58254);
            string wasModified = ale.jnh("MainWindowViewModel.cs", 63355);

            // Path.GetFileName strips the directory, so only the file name appears in the title.
            string title = Path.GetFileName(ActiveDoc_.Filename);
            string roPart = string.Empty;
            if (ActiveDoc_.IsReadOnly)
            {
                roPart = readOnly;
            }
            string modPart = string.Empty;
            if (ActiveDoc_.IsModified)
            {
                modPart = wasModified;
            }

            string windowTitlePart = ale.jnh("MainWindowViewModel.cs", 59858);
            // The title is built as modPart + file name + windowTitlePart + roPart + separator +
            // app name; modPart and roPart stay empty unless IsModified or IsReadOnly is set, so
            // an unmodified writable file shows just its name followed by the fixed parts.
            WindowTitle = modPart + title + windowTitlePart + roPart + ale.jnh("MainWindowViewModel.cs", 63239) + appName;
        }

        /// <summary>
        /// The message helpers go through DialogService_, the same object that IsUnitTesting
        /// inspects.
        /// </summary>
        public void DisplayMessage(string message)
        {
            DialogService_.ShowMessageBox(message, ale.jnh("MainWindowViewModel.cs", 62431), null);
        }

        public void DisplayBugReportWindow(BugReport report)
        {
            // Unlike the message helpers, this builds the window directly and shows it modally,
            // bypassing DialogService_.
            var bugReportWindow = new BugReportWindow(report);
            bugReportWindow.ShowDialog();
        }

        public MessageBoxResult DisplayMessageYesNo(string message)
        {
            return DialogService_.ShowMessageBoxYesNo(message, ale.jnh("MainWindowViewModel.cs", 58549));
        }

        public MessageBoxResult DisplayMessageYesNoCancel(string message)
        {
            return DialogService_.ShowMessageBoxYesNoCancel(message, ale.jnh("MainWindowViewModel.cs", 60580));
        }

        /// <summary>
        /// Marks the critical note as shown and closes any earlier critical-braces window, then
        /// returns in test mode before creating any windows. Otherwise it opens the selected
        /// entity's critical note and a grouped list of braces linked to the selection.
        /// </summary>
        public void ShowCriticalNotes()
        {
            DialogService_.CriticalNoteShown = true;
            if (CriticalBracesWindow_ != null)
            {
                CriticalBracesWindow_.Close();
                CriticalBracesWindow_ = null;
            }

            if (IsUnitTesting)
                return;

            if (ActiveDoc_ != null && ActiveDoc_.SelectedEntity != null)
            {
                if (!string.IsNullOrEmpty(ActiveDoc_.SelectedEntity.Note) && ActiveDoc_.SelectedEntity.IsNoteCritical)
                {
                    // The notes window binds to the selected entity itself and is owned by the
                    // main window.
                    var notesWindow = new NotesWindow(this)
                    {
                        DataContext = ActiveDoc.SelectedEntity,
                        Owner = Application.Current.MainWindow
                    };
                    GraphicsOptionsManager.ApplyTheme(notesWindow);
                    
                    // start NotesWindow when main window is done processing
                    Application.Current.MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Checks the loaded rich-text content rather than the Note string: a
                        // single block whose text is only whitespace counts as empty, and then no
                        // dialog opens.
                        if (notesWindow.TxtNote.Document.Blocks.Count == 1 && string.IsNullOrWhiteSpace(new TextRange(notesWindow.TxtNote.Document.ContentStart, notesWindow.TxtNote.Document.ContentEnd).Text))
                        {
                            return;
                        }

                        notesWindow.ShowDialog();
                    }));
                }

                // Brace grouping applies only while the active tree uses the BoM style.
                if (ActiveDoc_.ActiveTree != null && ActiveDoc_.ActiveTree.Style == eTreeStyle.eTreeBoM)
                {
                    var criticalBraceEntities = ActiveDoc_.ActiveTree.GetFlatTreeItems().Where(BracingManager.IsBrace).ToList();
                    Dictionary<string, XcBraceLineItem> braceLineItems = new Dictionary<string, XcBraceLineItem>();
                    foreach (var criticalBrace in criticalBraceEntities)
                    {
                        // Only braces with exactly two linked entities are considered. When slot 1
                        // is null, the brace's parent stands in for it; a null slot 0 is skipped.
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

                                // The match is by equality with the current selection.
                                if (braced != null && ActiveDoc_.SelectedEntity == braced)
                                {

                                    var braceName = criticalBrace.TreeName;
                                    // A name stored in CustomData overrides the tree name for
                                    // display and grouping.
                                    if (criticalBrace.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 59244)))
                                    {
                                        braceName = criticalBrace.CustomData[ale.jnh("MainWindowViewModel.cs", 59244)];
                                    }
                                    // The key is the brace name + separator + the parent's
                                    // TreeName. Same-named braces under the same parent therefore
                                    // merge into one line: three matching "B1" braces under parent
                                    // "P" give Count 3, and Entities holds the first brace, the
                                    // parent and the other two braces.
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

                    // The window is created only when at least one line matched, and it is kept in
                    // CriticalBracesWindow_ so the next call can close it.
                    if (braceLineItems.Count > 0)
                    {
                        CriticalBracesWindow_ = new CriticalBracesWindow(braceLineItems.Values.ToList());
                        CriticalBracesWindow_.Owner = Application.Current.MainWindow;
                        GraphicsOptionsManager.ApplyTheme(CriticalBracesWindow_);
                        SnapWindowLocation(CriticalBracesWindow_);

                        // start CriticalBracesWindow when main window is done processing
                        Application.Current.MainWindow.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            CriticalBracesWindow_.ShowDialog();
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// True whenever DialogService_ is not a DialogService instance, including when it is null,
        /// because `is` yields false for null.
        /// </summary>
        public bool IsUnitTesting
        {
            get
            {
                return (!(DialogService_ is DialogService));
            }
        }

        /// <summary>
        /// Acts only in test mode: it sets every activation status to true and reruns
        /// OnLicensesUpdated so bound properties are read again.
        /// </summary>
        public void ShowFileMenu()
        {
            if (!IsUnitTesting)
            {
                return;
            }

            foreach (var item in LicenseManager_.LicenseActivationStatus)
            {
                LicenseManager_.LicenseActivationStatus[item.Key] = true;
            }

            OnLicensesUpdated(null, null);
        }

        /// <summary>
        /// The test-mode counterpart of ShowFileMenu: it sets every activation status to false and
        /// reruns OnLicensesUpdated.
        /// </summary>
        public void HideFileMenu()
        {
            if (!IsUnitTesting)
            {
                return;
            }

            foreach (var item in LicenseManager_.LicenseActivationStatus)
            {
                LicenseManager_.LicenseActivationStatus[item.Key] = false;
            }

            OnLicensesUpdated(null, null);
        }

        /// <summary>
        /// Stores the percentage unchanged, with no clamping, and shows the status text.
        /// </summary>
        public void ProgressChanged(int percentProgress, string status)
        {
            Progress = percentProgress;
            SetStatusMessage(status);
        }

        /// <summary>
        /// With no document, it raises one notification and returns. Otherwise it prepares
        /// geometry, fills the geometry layer and octree, applies graphics settings and defaults,
        /// loads the laser form, may start code analysis, updates title, flags and view, checks the
        /// model version and reloads revision entries.
        /// </summary>
        private void UpdateActiveDoc()
        {
            if (ActiveDoc_ == null)
            {
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 58171));
                return;
            }
            else
            {

                Stopwatch stopwatch = new Stopwatch();
                if (ActiveDoc_.IfcDoc != null)
                {
                    foreach (IfcProduct product in ActiveDoc_.IfcDoc.Products)
                    {
                        if (ActiveDoc_.IfcDoc.Geometry.ContainsKey(product.id))
                        {
                            var geometry = ActiveDoc_.IfcDoc.Geometry[product.id];
                            // Tendons, reinforcing meshes and cage rebar that use XcModel geometry
                            // get each mesh's origin moved to the centre of that mesh's extents.
                            if (product is IfcTendon || product is IfcReinforcingMesh || XcUtils.IsCageRebar(product))
                            {
                                if (geometry is XcModel)
                                {
                                    foreach (var mesh in geometry.Meshes)
                                    {
                                        mesh.Origin = mesh.GetExtents(true).GetCenterPoint();
                                    }
                                }
                            }
                        }
                    }
                    // Runs before the loop below, which reads each entity's Geometry.
                    TreeBuilder.AttachGeometry(ActiveDoc_);

                    // For every entity in the flattened IFC-type tree, an XcModel is coloured mesh
                    // by mesh; any other geometry is coloured as a whole.
                    foreach (XcEntity existingEntity in ActiveDoc_.GetTree(eTreeStyle.GroupIfcTypes).GetFlatTreeItems(true))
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
                    System.Threading.Tasks.Parallel.ForEach(ActiveDoc_.IfcDoc.Geometry.Values, mdl =>
                    {
                    });

                    var geomLayer = GetGeometryLayer();
                    foreach (var mdl in ActiveDoc_.IfcDoc.Geometry.Values)
                    {
                        // Every model in the document's geometry map is added to the geometry
                        // layer.
                        geomLayer.Geometry.Add(mdl);
                    }
                    stopwatch.Stop();
                }

                // Update scene geometry
                Scene.ResizeBasePlane();
                stopwatch.Reset();
                stopwatch.Start();
                // The octree is generated after all geometry has been added and the base plane
                // resized, so it covers the full model.
                GetGeometryLayer().GenerateOctree();
                stopwatch.Stop();

                GraphicsOptionsManager.SetGraphicsOptions(ActiveDoc_, GetGeometryLayer(), Settings_);

                // The user's default rounding is applied only when the document has none, so a
                // value stored in the document wins.
                if (string.IsNullOrEmpty(ActiveDoc_.MeasurementRounding))
                {
                    ActiveDoc_.MeasurementRounding = Settings_.UserSettings.SelectedMeasurementRounding;
                }

                // Check if this model has form model for laser
                if (ActiveDoc_.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 61928)))
                {
                    // The texture is optional; without it, ObjReader receives null instead of a
                    // texture file name.
                    FileInfo formTexture = null;
                    if (ActiveDoc_.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 63569)))
                    {
                        formTexture = ResourceUtils.GetFile(ActiveDoc_, ale.jnh("MainWindowViewModel.cs", 63289), ale.jnh("MainWindowViewModel.cs", 63208));
                    }

                    var objData = ObjReader.Read(ResourceUtils.GetFile(ActiveDoc_, ale.jnh("MainWindowViewModel.cs", 57954), ale.jnh("MainWindowViewModel.cs", 63208)).FullName, formTexture != null ? formTexture.Name : null);
                    if (objData.Model != null)
                    {
                        LaserManager.FormModel = objData.Model;
                        // The form layer is cleared before the model is added, so it holds only
                        // this form, and it starts hidden.
                        LaserManager.FormLayer.Clear();
                        LaserManager.FormLayer.Geometry.Add(objData.Model);
                        LaserManager.UpdateFormLayerTransform();
                        LaserManager.FormLayer.IsVisible = false;
                    }
                }

                var codeCompliance = ActiveDoc_.GetTree(eTreeStyle.eTreeCodeCompliance);
                // Code analysis starts only when the compliance tree has exactly one item carrying
                // a specific image source. It runs on a thread-pool task that is not awaited, so
                // loading continues at once.
                if (codeCompliance != null && codeCompliance.Items.Count == 1 && codeCompliance.Items[0].ImgSource == ale.jnh("MainWindowViewModel.cs", 60133))
                {
                    Task.Factory.StartNew(() =>
                    {
                        ActiveDoc_.RunCodeAnalysis(false, false);
                    });
                }
                Scene.WatermarkText = ActiveDoc_.Watermark;

                UpdateWindowTitle();
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 61742));
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 58171));

                // Cleared after all the loading steps above, so a freshly opened document starts
                // unmodified.
                ActiveDoc_.IsModified = false;
                Flag_ = false;
                FirePropertyChanged(ale.jnh("MainWindowViewModel.cs", 63109));

                ViewManager.ShowAll();
                ViewManager.ZoomToFit();

                // The extents are captured after ShowAll and ZoomToFit.
                Scene.OriginalExtents = Scene.GetExtents(null).Clone();

                if (ActiveDoc_.XmlResult != null)
                {
                    string appVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
                    var splitDocVersion = ActiveDoc_.XmlResult.Message.Split('.');
                    Version modelVersion = new Version(int.Parse(splitDocVersion[0]), int.Parse(splitDocVersion[1]), int.Parse(splitDocVersion[2]), int.Parse(splitDocVersion[3]));
                    var splitApplicationVersion = appVersion.Split('.');
                    Version currentVersion = new Version(int.Parse(splitApplicationVersion[0]), int.Parse(splitApplicationVersion[1]), int.Parse(splitApplicationVersion[2]), int.Parse(splitApplicationVersion[3]));
                    if (modelVersion > currentVersion)
                    {
                        DisplayMessage(ale.jnh("MainWindowViewModel.cs", 58513));
                        Flag2_ = true;
                    }
                }

                var tickets = Tools[ale.jnh("MainWindowViewModel.cs", 60065)] as RevisionManagmentTool;
                // Entries are cleared on every load, so a document without stored revisions shows
                // an empty list. Otherwise the list is refilled in deserialized order.
                tickets.RevisionEntries.Clear();
                if (ActiveDoc_.CustomData.ContainsKey(ale.jnh("MainWindowViewModel.cs", 58948)))
                {
                    var revisionEntries = CustomDataUtils.DeserializeRevisionEntries(ActiveDoc_.CustomData[ale.jnh("MainWindowViewModel.cs", 58948)]);
                    foreach (var entry in revisionEntries)
                    {
                        tickets.RevisionEntries.Add(entry);
                    }
                }
            }
        }
        
        /// <summary>
        /// The colour is looked up by object type (null when the entity has none) and by IFC class
        /// name, and it is applied only when found. Concrete object types get the concrete
        /// wireframe edge colour and all others the general one. Geometry that is neither an
        /// XcModel nor an XcMesh keeps its edge colour.
        /// </summary>
        private void SetMeshProperties(XcEntity entity, XcGeometry geometry)
        {
            string type = null;
            if (entity.ObjectType != null)
            {
                type = entity.ObjectType;

            }

            IfcColor c = Settings_.IfcColorSettings.GetColor(type, entity.IfcObj.GetType().Name);
            if (c != null)
            {
                geometry.DrawColor = c.GetXcColor();
            }

            if (XcUtils.IsStWConcreteObjectType(type))
            {
                if (geometry is XcModel)
                {
                    (geometry as XcModel).EdgeColor = Settings_.UserSettings.ConcreteWireframeColor;
                }
                else if (geometry is XcMesh)
                {
                    (geometry as XcMesh).EdgeColor = Settings_.UserSettings.ConcreteWireframeColor;
                }
            }
            else
            {
                if (geometry is XcModel)
                {
                    (geometry as XcModel).EdgeColor = Settings_.UserSettings.WireFrameColor;
                }
                else if (geometry is XcMesh)
                {
                    (geometry as XcMesh).EdgeColor = Settings_.UserSettings.WireFrameColor;
                }
            }
        }

        private void OpenIfc()
        {
            // A false result from PromptForSave aborts before any dialog opens.
            if (!PromptForSave())
                return;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ale.jnh("MainWindowViewModel.cs", 59407);
            // The read-only box starts from the user setting. The user's final choice, not the
            // setting, is passed on, and loading is always asynchronous from this path.
            openFileDialog.ReadOnlyChecked = Settings.UserSettings.ReadOnlyIFC;
            if (openFileDialog.ReadOnlyChecked)
            {
                openFileDialog.Title = ale.jnh("MainWindowViewModel.cs", 63595);
            }
            if (openFileDialog.ShowDialog() != true)
                return;
            OpenIfc(openFileDialog.FileName, openFileDialog.ReadOnlyChecked, true);
        }

        public void OpenIfc(string filename, bool readOnly, bool runAsync)
        {
            // Opening goes straight through ProcessIfcStory, which receives all three arguments
            // unchanged.
            ProcessIfcStory(filename, readOnly, runAsync);
        }

        public void OpenPath(string path, bool readOnly)
        {
            // FileInfo does not throw for a missing file; its timestamps then hold a default value
            // instead.
            FileInfo fi = new FileInfo(path);
            var accessTime = fi.LastAccessTime;
            var writeTime = fi.LastWriteTime;

            // The path and the file's access and write times are stored in
            // OpenIfcCommand.CustomData before the file is opened.
            OpenIfcCommand.CustomData = path + ale.jnh("MainWindowViewModel.cs", 57895) + accessTime + ale.jnh("MainWindowViewModel.cs", 60510) + writeTime;

            OpenIfc(path, readOnly, true);
        }

        public void CloseIfc()
        {
            bool flag = true;
            // In test mode the save prompt is skipped and the document is always cleared.
            if (!IsUnitTesting)
            {
                flag = PromptForSave();
            }

            // A false result from PromptForSave keeps the current document open.
            if (flag)
            {
                // Clear the active model
                ActiveDoc = null;
            }
        }
    }
}
