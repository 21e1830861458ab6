/*
 * Keeps a set of external documents that the active document references, and loads each one into
 * its own scene layer so that it shows alongside the active model. When the main view model
 * reports a new ActiveDoc, refs whose non-embedded file is missing are dropped, visible refs are
 * loaded and each ref's PropertyChanged is hooked so that visibility toggles load or show and hide
 * its layer. Loading re-centres every mesh into the active document's frame and then applies the
 * ref's own transform. AddFile and RemoveFile keep the RefDocs list, the layers dictionary, the
 * scene layers and loadedDocs in step, while Move and the window handlers swap the single window
 * field between the list window and the move window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia {
    public class ReferencedDocsManager:ViewModelBase {
        // Commands for interaction with main UI
        #region Commands
        public Command AddFileCommand { get; set; }
        public Command RemoveFileCommand { get; set; }
        public Command OpenWindowCommand { get; set; }
        public Command CloseWindowCommand { get; set; }
        public Command MoveCommand { get; set; }
        public Command EmbedDocumentCommand { get; set; }
        #endregion
        #region Variables
        /// <summary>
        /// Source of ActiveDoc, Scene, Settings and the messaging and progress calls; the manager
        /// keeps no active document of its own.
        /// </summary>
        private MainWindowViewModel mainViewModel;
        public Dictionary<string, XcLayer> Layers {
            get { return layers; }
        }
        /// <summary>
        /// Holds whichever window is currently shown, either the referenced-documents list or the
        /// move window; Move and MoveWindow_Closed replace it in turn.
        /// </summary>
        private Window window;
        /// <summary>
        /// Keyed by "Model" plus the ref's file name, and the same key names the layer in the
        /// scene, so two refs with the same file name would share one key; AddFile rejects such a
        /// duplicate.
        /// </summary>
        private Dictionary<string, XcLayer> layers;
        /// <summary>
        /// Set to false while an asynchronous load runs and back to true once it finishes; the
        /// setter raises PropertyChanged each time.
        /// </summary>
        public bool Enabled { 
            get { return enabled; }
            set { enabled = value; 
                FirePropertyChanged("Enabled"); 
            } 
        }
        private bool enabled = true;
        public List<XcDoc> LoadedDocs {
            get { return loadedDocs; }
        }
        /// <summary>
        /// Each XcDoc that has been loaded; RemoveFile and MoveWindow_Closed find entries by
        /// Filename, and all of them are closed when the active document becomes null.
        /// </summary>
        private List<XcDoc> loadedDocs;
        public XcDoc ActiveDoc {
            get { return mainViewModel.ActiveDoc; }
        }
        /// <summary>
        /// Plain setter with no change notification; Embed, Remove and Move all act on this value.
        /// </summary>
        public XcRefDoc Selected {
            get { return selected; }
            set { selected = value; }
        }
        private XcRefDoc selected; 
        #endregion


        private Logger logger = LogManager.GetCurrentClassLogger();

        public ReferencedDocsManager(MainWindowViewModel mainVM) {
            mainViewModel = mainVM;
            layers = new Dictionary<string, XcLayer>();
            this.loadedDocs = new List<XcDoc>();
            AddFileCommand = Command.CreateNew(AddFile, "Add File...");
            RemoveFileCommand = Command.CreateNew(RemoveFile, "Remove Selected File");
            OpenWindowCommand = Command.CreateNew(
                OpenWindow,
                "Manage Referenced Documents...",
                "ReferencedDocuments.ico",
                "Manage Referenced Documents...",
                "Adds shared-coordinate project documents (e.g., structural, civil, banim)",
                eCommandLocation.RibbonIFCTab,
                eLicenseTypes.Royal);
            CloseWindowCommand = Command.CreateNew(CloseWindow, "Close Window");
            MoveCommand = Command.CreateNew(Move, "Move Referenced Document");
            EmbedDocumentCommand = Command.CreateNew(EmbedDocument, "Embed Selected Document in Current Project");
            // Without this subscription the manager would never react when a different document
            // becomes active.
            mainViewModel.PropertyChanged += Mx_PropertyChanged;
        }

        /// <summary>
        /// Copies the selected ref's file into the active document's resources and marks it
        /// Embedded, so later loads read it from the resource instead of from the original path.
        /// </summary>
        private void EmbedDocument() {
            if (Selected == null) {
                mainViewModel.DisplayMessage("No referenced file selected");
                return;
            }
            // A zero-length file is rejected here, because embedding it would leave nothing to
            // load later.
            if (File.ReadAllBytes(Selected.Filepath).Length == 0) {
                mainViewModel.DisplayMessage("Cannot embed an unloaded, deleted, or unloadable file.");
                return;
            }
            // Builds the resource tag from the path; for example "a%23b?models=c" becomes "a/bc".
            // LoadReferenceDocument performs the same two replacements, so it can find the
            // resource again.
            string tag = Selected.Filepath.Replace(@"%23", @"/");
            tag = tag.Replace(@"?models=", "");
            ResourceUtils.AddFile(mainViewModel.ActiveDoc, new XcEntity(mainViewModel.ActiveDoc), Selected.Filepath, tag, "", true);

            Selected.Embedded = true;
            mainViewModel.ActiveDoc.IsModified = true;
        }

        // Update layers and select loaded documents whenever the active document changes
        #region Mx_PropertyChanged
        void Mx_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Only a change of ActiveDoc matters here; other properties of the main view model are
            // ignored.
            if (e.PropertyName == "ActiveDoc") {
                // No document is active: layer contents are cleared while the layer keys stay in
                // the dictionary, and every loaded XcDoc is closed and forgotten.
                if (mainViewModel.ActiveDoc == null) {
                    foreach (var v in layers.Values) {
                        v.Clear();
                    }
                    foreach (var d in loadedDocs) {
                        d.Close();
                    }
                    loadedDocs.Clear();
                    return;
                }
                // Missing refs are collected first and removed after the loop, because RefDocs
                // cannot be changed while it is being enumerated.
                List<XcRefDoc> remove = new List<XcRefDoc>();
                foreach (var re in ActiveDoc.RefDocs) {
                    // An embedded ref stays even when its original file is gone, since its content
                    // lives in the active document's resources.
                    if (!re.Embedded && !File.Exists(re.Filepath)) {
                        remove.Add(re);
                        continue;
                    }
                    if (re.Visibility){
                        LoadReferenceDocument(re);
                    }
                    re.PropertyChanged += Re_PropertyChanged;
                }
                foreach (var re in remove) {
                    ActiveDoc.RefDocs.Remove(re);
                }
                // Pruning and loading the refs are not user edits, so the flag is reset at the end
                // of the change.
                mainViewModel.ActiveDoc.IsModified = false;
            }
        }

        /// <summary>
        /// Reacts to a change in a single ref, but only the Visibility property leads to any
        /// action.
        /// </summary>
        void Re_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            var re = sender as XcRefDoc;
            var layer = layers.ContainsKey("Model" + re.Name) ? layers["Model" + re.Name] : null;
            // A hidden ref that never got a layer has nothing to hide, so it returns early; this
            // also keeps the later layer accesses away from a null layer.
            if (layer == null && !re.Visibility)
                return;
            if (e.PropertyName == "Visibility"){
                if (!re.Visibility)
                    layer.IsVisible = false;
                if (re.Visibility){
                    // The first time a ref becomes visible it is loaded; after that, showing it
                    // again only turns its existing layer back on.
                    if (!re.Loaded){
                        LoadReferenceDocument(re);
                    }else{
                        layer.IsVisible = true;
                    }
                }
                mainViewModel.Refresh();
            } 
        } 
        #endregion

        /// <summary>
        /// Passed to XcDoc.Load as the progress delegate, and forwards each report to the main
        /// window's progress value and status text.
        /// </summary>
        private void ProgressChanged(int progress, string message) {
            mainViewModel.Progress = progress;
            mainViewModel.SetStatusMessage(message);
        }



        // Loads and adds an IFC as a XcLayer from XcRefDoc
        private async void LoadReferenceDocument(XcRefDoc re, bool async = true) {
            // Reuses the ref's layer when one exists, for example after the ref was hidden and
            // shown again, and otherwise creates the layer and registers it in both the dictionary
            // and the scene.
            XcLayer layer;
            // The find-or-create step runs under a lock, so a key can be added to the dictionary
            // only once.
            lock (layerLock) {
                layer = layers.ContainsKey("Model" +re.Name) ? layers["Model" + re.Name] : null;
                if (layer == null) {
                    layer = new XcLayer();
                    layers.Add("Model" + re.Name, layer);
                    mainViewModel.Scene.AddLayer("Model" + re.Name, layer);
                    layer.HitTestEnabled = true;
                }
            }
            var doc = new XcDoc();
            var filepath = re.Filepath;
            bool embedded = false;
            // An embedded ref is extracted from the resources to a file and loaded from there;
            // that file is deleted once loading has finished.
            if (re.Embedded) {
                string tag = filepath.Replace(@"%23", @"/");
                tag = tag.Replace(@"?models=", "");
                var file = ResourceUtils.GetFile(mainViewModel.ActiveDoc, tag, "RefDocs");
                embedded = true;
                filepath = file.FullName;
            }
                
            // With async true, Load runs on a worker task and the method returns to its caller at
            // the await; the steps after it run only when loading completes.
            if (async) {
                ReportProgressDelegate progress = ProgressChanged;
                mainViewModel.ProgressVisibility = Visibility.Visible;

                Enabled = false;
                await Task.Factory.StartNew(() => doc.Load(filepath, true, reportProgress: progress, parentChildPropertySetup:mainViewModel.Settings.UniversalIfcSettings.GetMergePropertyString()));
                mainViewModel.ProgressVisibility = Visibility.Hidden;
                mainViewModel.ClearStatusMessage();
                Enabled = true;
            }
            else {
                doc.Load(filepath, true, null, parentChildPropertySetup: mainViewModel.Settings.UniversalIfcSettings.GetMergePropertyString());
            }
            if (doc == null) {
                this.logger.Error("Failed to load referenced document: " + re.Name);
            }
            re.Document = doc;
            loadedDocs.Add(doc);

            if (embedded)
                File.Delete(filepath);
            // transform
            var T = mainViewModel.ActiveDoc.IfcDoc.CenteringTransformation;
            // M undoes the referenced document's own centering and T applies the active document's
            // centering, so each mesh transform becomes original * M * T and lands in the active
            // model's coordinates.
            var M = doc.IfcDoc.CenteringTransformation.Inverted();
            foreach (var geom in doc.IfcDoc.Geometry.Values) {
                layer.Geometry.Add(geom);
                foreach (var g in geom.Meshes) {
                    g.Transform = g.Transform * M;
                    g.Transform = g.Transform * T;
                }
            }
                
            GraphicsOptionsManager.SetGraphicsOptions(doc, layer, mainViewModel.Settings);

            // Colours come from the IFC colour settings; geometry that is an XcModel is coloured
            // mesh by mesh, and any other geometry is coloured as a whole.
            foreach (var p in doc.IfcDoc.Products) {
                if (doc.IfcDoc.Geometry.ContainsKey(p.id)) {
                    var geom = doc.IfcDoc.Geometry[p.id];
                    if (geom is XcModel) {
                        foreach (var pr in geom.Meshes) {
                            SetProductColor(p, pr);
                        }
                    }
                    else {
                        SetProductColor(p, geom);
                    }
                    // For tendons, reinforcing meshes and cage rebar, each mesh origin is moved to
                    // the centre of its extents.
                    if (p is IfcTendon 
                        || p is IfcReinforcingMesh
                        || XcUtils.IsCageRebar(p)) {
                        if (geom is XcModel) {
                            foreach (var m in geom.Meshes) {
                                m.Origin = m.GetExtents(true).GetCenterPoint();
                            }
                        }
                    }
                }
            }
            TreeBuilder.AttachGeometry(doc);
            // The ref's placement is applied last, after centering, to the entities of the spatial
            // tree and to their meshes, so a move made by the user sits on top of the alignment.
            foreach (var ent in doc.Trees.Where(t => t.Style == eTreeStyle.Spatial).FirstOrDefault().GetFlatTreeItems()) {
                if (ent.Geometry != null)
                    if (ent.Geometry is XcModel) {
                        ent.Transform *= re.Transform;
                        foreach (var g in (ent.Geometry as XcModel).Meshes) {
                            g.Transform *= re.Transform;
                        }
                    }
            }
            // Marks the ref as loaded, so a later visibility toggle only shows the layer and does
            // not load the document again.
            re.Loaded = true;
            layer.IsVisible = true;
            mainViewModel.ActiveDoc.IsModified = true;
            mainViewModel.Refresh();
            logger.Info("Successfully loaded Reference Document: " + re.Name + ", model transform updated"); 
        }


        // Applies the configured IFC type color to a geometry
        #region Set Product Color
        private void SetProductColor(IfcProduct product, XcGeometry geom) {
            string typeName = null;
            if (product.ObjectType != null) {
                typeName = product.ObjectType.Value;
            }
            IfcColor color = mainViewModel.Settings.IfcColorSettings.GetColor(typeName, product.GetType().Name);
            if (color != null) {
                geom.DrawColor = color.GetXcColor();
            }
        } 
        #endregion

        #region Commands Execution
        /// <summary>
        /// Static, so every instance of the manager shares this one lock around the find-or-create
        /// step for layers.
        /// </summary>
        private static readonly object layerLock = new object();

        /// <summary>
        /// Shows a file dialog; a cancelled dialog ends the command. Choosing the active document
        /// itself, or a file whose name is already referenced, shows a message and opens the dialog
        /// again.
        /// </summary>
        private void AddFile() {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.DefaultExt = ".ifc";
            openFileDlg.Filter = "Industry Foundation Classes (*.ifc)|*.ifc|JSON Files (*.json)|*.json|All (*)|*";
            var result = openFileDlg.ShowDialog();
            if (result != true)
                return;
            if (openFileDlg.FileName == ActiveDoc.Filename) {
                mainViewModel.DisplayMessage("Reference document must be different than current active document.");
                AddFile();
                return;
            }
            // The check uses only the file name because the layer key is built from the file name
            // alone, so C:\a\x.ifc and D:\b\x.ifc would collide.
            if (layers.ContainsKey("Model" + Path.GetFileName(openFileDlg.FileName))) {
                mainViewModel.DisplayMessage("Document with same name currently referenced, select unique name");
                AddFile();
                return;
            }
            int docs = LoadedDocs.Count;
            AddFile(openFileDlg.FileName);          
        }

        /// <summary>
        /// Does nothing but log when the file does not exist. The new ref starts visible and
        /// unloaded, is added to RefDocs and subscribed before loading, and async false loads it
        /// before this method returns.
        /// </summary>
        public void AddFile(string path, bool async = true) {
            if (!File.Exists(path)) {
                this.logger.Error("Cannot add reference document, file does not exist");
                return;
            }
            var re = new XcRefDoc
            {
                Name = Path.GetFileName(path), Visibility = true, Loaded = false, Document = null, Filepath = path
            };
            mainViewModel.ActiveDoc.RefDocs.Add(re);
            re.PropertyChanged += Re_PropertyChanged;
            LoadReferenceDocument(re, async);
            ActiveDoc.IsModified = true;
        }

        private void RemoveFile() {
            if (Selected == null) {
                return;
            }
            RemoveFile(Selected.Filepath);
        }

        /// <summary>
        /// The layer is located through the file name of the path, and the embedded resource is
        /// removed under "RefDocs-" followed by the path.
        /// </summary>
        public void RemoveFile(string path) {
            var layer = layers.ContainsKey("Model" + Path.GetFileName(path)) ? layers["Model" + Path.GetFileName(path)] : null;
            if (layer != null) {
                layer.Clear();
                layers.Remove("Model" + Path.GetFileName(path));
                mainViewModel.Scene.RemoveLayer("Model" + Path.GetFileName(path));
            }
            var doc = loadedDocs.Find(a => a.Filename == path);
            mainViewModel.ActiveDoc.RefDocs.Remove(Selected);
            ActiveDoc.IsModified = true;

            string relPath = "RefDocs-" + path;
            ResourceUtils.RemoveItem(mainViewModel.ActiveDoc, relPath, "");
            // When no loaded XcDoc matches the path, the error is logged only after the layer, the
            // ref and the resource have already been removed.
            if (doc == null) {
                this.logger.Error("Failed to remove reference document");
                return;
            }
            doc.Close();
            loadedDocs.Remove(doc);
            mainViewModel.Refresh();
        }

        /// <summary>
        /// The list window needs an active document to show its refs, so the command stops with a
        /// message when none is open.
        /// </summary>
        private void OpenWindow() {
            if (mainViewModel.ActiveDoc == null) {
                mainViewModel.DisplayMessage("There is no current open document");
                return;
            }
            window = new ReferencedDocumentsWindow(this);
            window.Closed += DocsWindow_Closed;
            window.Owner = Application.Current.MainWindow;
            window.Show();
        }

        /// <summary>
        /// Moving is only possible while the selected ref has a visible layer; the list window is
        /// then swapped for the move window.
        /// </summary>
        private void Move() {
            if (Selected == null) {
                return; 
            }
            var layer = layers.ContainsKey("Model" + Selected.Name) ? layers["Model" + Selected.Name] : null;
            if (layer == null || !layer.IsVisible) {
                mainViewModel.DisplayMessage("Cannot move reference document until it is loaded and displayed.");
                return;
            }
            // Closing raises DocsWindow_Closed, which clears the field, so the new window must be
            // assigned after this call.
            window.Close();
            window = new MoveObjWindow(Selected, mainViewModel, true);
            window.Closed += MoveWindow_Closed;
            window.Owner = Application.Current.MainWindow;
            window.Show(); 
            ActiveDoc.IsModified = true;
        }

        private void CloseWindow() {
            if (window != null)
                window.Close();
            window = null;
        }

        private void DocsWindow_Closed(object sender, EventArgs e) {
            CloseWindow();
        }

        /// <summary>
        /// Once the move window closes, the referenced-documents list window is opened again with
        /// the normal close handler.
        /// </summary>
        private void MoveWindow_Closed(object sender, EventArgs e) {
            var doc = loadedDocs.Find(a => a.Filename == Selected.Filepath);
            var tree = doc.Trees.Where(a => a.Style == eTreeStyle.Spatial).FirstOrDefault().GetFlatTreeItems();
            window = new ReferencedDocumentsWindow(this);
            window.Closed -= MoveWindow_Closed;
            window.Closed += DocsWindow_Closed;
            window.Owner = Application.Current.MainWindow;
            window.Show();
            this.logger.Info("Updated matrix of referenced document");
        } 
        #endregion
    }
}
