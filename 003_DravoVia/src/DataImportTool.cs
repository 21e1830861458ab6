/*
 * Imports saved project data into the active document: the load-list tree, surfaces, annotations,
 * PDFs, mark numbers, OBJ brace models and levels. It can then re-attach load-list and level items
 * from an older decrypted project to the matching objects of the current IFC model. The tool is
 * its own view model: OnStart shows a modal options window bound to it, and ImportCommand runs
 * Import, which reads the chosen file on a background task through Load and then calls
 * ImportAndReassociate back on the UI thread. Load and ImportAndReassociate share importXmlDoc and
 * reassociationXcDoc, so Load must run first, and ImportAndReassociate runs ImportData before
 * either re-association pass and clears both fields at the end. Re-association pairs old and new
 * IFC entities by hierarchy path, ObjectType and position within LoadListTolerance, asks the user
 * when several old objects qualify, and lists the final pairs in a result window whose row
 * selection ResultItem_OnSelectedItemChanged handles.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml;
using DravoVia.Geometry;
using DravoVia.Core;
using DravoVia.IFC;
using System.Windows.Controls.Primitives;

namespace DravoVia
{
    /// <summary>
    /// Acts as the binding source for ImportDataWindow: every option setter stores its backing
    /// field and raises FirePropertyChanged, so the check boxes, progress bar and status text
    /// follow the stored values. The flags are read at import time by Load, ImportAndReassociate
    /// and ImportData, not when they change.
    /// </summary>
    public class DataImportTool : ToolBase
    {
        /// <summary>
        /// Modal options window, created in OnStart and set back to null by its Closed handler. The
        /// re-association dialogs use it as their Owner and copy its Left and Top so they open over
        /// it.
        /// </summary>
        private ImportDataWindow ImportDataWindow;

        /// <summary>
        /// Bound to the import button; each execution runs Import, which opens the file dialog and
        /// drives the whole import.
        /// </summary>
        public Command ImportCommand { get; set; }

        /// <summary>
        /// Result row whose two entities are currently coloured green and red. The selection
        /// handler clears those colours before highlighting a new row, and both re-association
        /// passes clear them after their result window closes. The field is never set back to null,
        /// so the first selection in a later window clears the colours of the last pair from the
        /// earlier one.
        /// </summary>
        private DataImportResultItem currentResultItem = null;

        /// <summary>
        /// Names of entity types or resource paths that CreateEntityFromLoadListElement could not
        /// create. ImportData clears it first and, if anything was collected, shows every name in
        /// one message at the end.
        /// </summary>
        private List<string> logMessages = new List<string>();

        /// <summary>
        /// Match tolerance in inches; the re-association passes convert it with InchesToMeters
        /// before comparing origins or extent centres, so the default 3 becomes 0.0762 m. Level
        /// re-association uses the same value.
        /// </summary>
        double loadListTolerance = 3;

        /// <summary>
        /// Bound to the window's enabled state; Import sets it false for the whole load and import
        /// and back to true afterwards.
        /// </summary>
        public bool WindowEnabled { get => windowEnabled; set { windowEnabled = value; FirePropertyChanged(nameof(WindowEnabled)); } }
        
        public bool LoadList { 
            get => loadList; 
            set { 
                loadList = value;
                // Switching the load-list import off also clears ReassociateLoadList, so
                // re-association cannot stay selected without the import it works on.
                if(!value)
                {
                    ReassociateLoadList = false;
                }
                FirePropertyChanged(nameof(LoadList)); 
            } 
        }

        /// <summary>
        /// When set, Load decrypts the companion IFC project instead of reading the chosen file,
        /// and ImportAndReassociate adds a ReassociateLoadListData pass. Import clears it when the
        /// companion file does not exist.
        /// </summary>
        public bool ReassociateLoadList { get => reassociateLoadList; set { reassociateLoadList = value; FirePropertyChanged(nameof(ReassociateLoadList)); } }

        /// <summary>
        /// In inches; both re-association passes read it for every candidate they test.
        /// </summary>
        public double LoadListTolerance { get => loadListTolerance; set { loadListTolerance = value; FirePropertyChanged(nameof(LoadListTolerance)); } }

        /// <summary>
        /// Gates reading the non-empty Surfaces element through DataReader.ReadSurfaceInfoItems.
        /// </summary>
        public bool Surfaces { get => surfaces; set { surfaces = value; FirePropertyChanged(nameof(Surfaces)); } }
        
        /// <summary>
        /// Gates reading the non-empty Annotations element as markups.
        /// </summary>
        public bool Markups { get => markups; set { markups = value; FirePropertyChanged(nameof(Markups)); } }
        
        /// <summary>
        /// Gates reading PDFs from the Resources element.
        /// </summary>
        public bool ConnectionPdFs { get => connectionPDFs; set { connectionPDFs = value; FirePropertyChanged(nameof(ConnectionPdFs)); } }
        
        /// <summary>
        /// Gates reading the non-empty MarkerNumberings element.
        /// </summary>
        public bool MarkData { get => markData; set { markData = value; FirePropertyChanged(nameof(MarkData)); } }
        
        /// <summary>
        /// Gates reading OBJ data from the Resources element and re-placing brace OBJ meshes.
        /// CreateEntityFromLoadListElement also creates plain Crane_File items only while it is
        /// set.
        /// </summary>
        public bool ObjData { get => objData; set { objData = value; FirePropertyChanged(nameof(ObjData)); } }

        /// <summary>
        /// Gates rebuilding the pour tree from the PourTree element.
        /// </summary>
        public bool Levels { get => levels; set { levels = value; FirePropertyChanged(nameof(Levels)); } }

        /// <summary>
        /// Works like ReassociateLoadList for levels: it also makes Load decrypt the companion
        /// file, and it adds a ReassociateLevelData pass.
        /// </summary>
        public bool ReassociateLevels { get => reassociateLevels; set { reassociateLevels = value; FirePropertyChanged(nameof(ReassociateLevels)); } }

        /// <summary>
        /// Percentage shown by the progress bar. ProgressChanged writes the value reported during
        /// decryption, and Load forces it to 100 once loading ends.
        /// </summary>
        public double ProgressValue { get => progressValue; set { progressValue = value; FirePropertyChanged(nameof(ProgressValue)); } }

        /// <summary>
        /// The getter adds the label text, so reading FileName returns "File Name: " plus the
        /// stored name rather than the value assigned: assigning "job.x" reads back as "File Name:
        /// job.x".
        /// </summary>
        public string FileName { get => "File Name: " + fileName; set { fileName = value; FirePropertyChanged(nameof(FileName)); } }

        /// <summary>
        /// Status text from the decryption progress callback; Load clears it to an empty string
        /// when loading ends.
        /// </summary>
        public string Message { get => message; set { message = value; FirePropertyChanged(nameof(Message)); } }
        
        /// <summary>
        /// The progress bar is shown only while LoadAndDecrypt runs inside Load.
        /// </summary>
        public Visibility ProgressVisibility { get => progressVisibility; set { progressVisibility = value; FirePropertyChanged(nameof(ProgressVisibility)); } }

        /// <summary>
        /// Set in the OBJ section of ImportData from the brace faces of the entity being placed.
        /// The mesh transform loop reads its Center, FaceDirection and RightDirection, so it must
        /// be assigned for the same entity before that loop runs.
        /// </summary>
        public FacePlacementInfo FacePlacementInfo { get; private set; }

        bool windowEnabled = true;
        /// <summary>
        /// XML passed from Load to ImportAndReassociate. It comes either from the decrypted
        /// document or from parsing the chosen file, and ImportAndReassociate sets it back to null.
        /// </summary>
        XDocument importXmlDoc;
        /// <summary>
        /// Decrypted older project that serves as the old side of both re-association passes;
        /// ImportAndReassociate closes and clears it after they finish.
        /// </summary>
        XcDoc reassociationXcDoc;
        /// <summary>
        /// Backing fields for the option properties; all import and re-association options start
        /// off.
        /// </summary>
        bool loadList = false;
        bool reassociateLoadList = false;
        bool surfaces = false;
        bool markups = false;
        bool connectionPDFs = false;
        bool markData = false;
        bool objData = false;
        bool levels = false;
        bool reassociateLevels = false;
        double progressValue = 0;
        string fileName;
        string message;
        /// <summary>
        /// Hidden until a decrypting load starts.
        /// </summary>
        Visibility progressVisibility = Visibility.Collapsed;
        Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Registers the tool with the base class as "Import Data" for Crane documents and the main
        /// tree, with a Professional license type, eCommandLocation.Hidden and no
        /// eCyteRelRequirements.
        /// </summary>
        public DataImportTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Professional, eDocType.Crane, eTreeStyle.Main, "Import Data", eCommandLocation.Hidden, eCyteRelRequirements.None)
        {
            // The command runs Import and carries the given description text.
            ImportCommand = Command.CreateNew(Import, "Perform the import and re-association steps using the selected options");
        }

        /// <summary>
        /// Creates a fresh window each time the tool starts, binds it to this instance and snaps it
        /// into position before showing it modally.
        /// </summary>
        protected override void OnStart()
        {
            ImportDataWindow = new ImportDataWindow();
            ImportDataWindow.DataContext = this;
            _mainVM.SnapWindowLocation(ImportDataWindow);
            // Subscribed before ShowDialog because ShowDialog does not return until the window has
            // closed; the handler then ends the tool.
            ImportDataWindow.Closed += ImportDataWindow_Closed;
            ImportDataWindow.ShowDialog();
        }

        /// <summary>
        /// Clearing the field lets OnClose skip a second Close. Setting IsActive to false ends the
        /// tool whether the user or OnClose closed the window.
        /// </summary>
        private void ImportDataWindow_Closed(object sender, EventArgs e)
        {
            ImportDataWindow = null;
            IsActive = false;
        }

        protected override void OnClose()
        {
            // The null check covers a window that has already closed and whose Closed handler
            // cleared the field.
            ImportDataWindow?.Close();
        }

        /// <summary>
        /// Command handler, declared async void so the command can start it. The await keeps the UI
        /// responsive while Load runs, and execution resumes on the WPF UI thread, where
        /// ImportAndReassociate can open windows and change the scene.
        /// </summary>
        async void Import()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog offers only .re2 files through this filter.
            openFileDialog.Filter = "Recent Project (*.re2) | *.re2";
            // ShowDialog returns a nullable bool; only an explicit true starts the import, so
            // cancelling changes nothing.
            var result = openFileDialog.ShowDialog();

            if(result == true)
            {
                // Stays empty unless the chosen file has the project extension; an empty path also
                // fails the File.Exists check below.
                string fileToOpen = "";
                string dialogFileName = openFileDialog.FileName;
                // The decryptable IFC project is looked for next to the chosen file:
                // Path.ChangeExtension keeps the folder and base name and swaps only the extension
                // for the encrypted IFC one. That file's name is shown through FileName.
                if (Path.GetExtension(openFileDialog.FileName) == XcDoc.dravoViaProjectFileExtension)
                {
                    fileToOpen = Path.ChangeExtension(openFileDialog.FileName, XcDoc.dravoViaEncryptedIFCFileExtension);
                    FileName = Path.GetFileName(fileToOpen);
                }

                // Only load-list re-association is switched off here, and the message tells the
                // user why the option was cleared.
                if (!File.Exists(fileToOpen) && ReassociateLoadList)
                {
                    _mainVM.DisplayMessage("The IFC File required for load list re-association is not found");
                    ReassociateLoadList = false;
                }

                // The wait cursor and the disabled window last for the whole run; both are
                // restored after ImportAndReassociate returns.
                Mouse.OverrideCursor = Cursors.Wait;
                WindowEnabled = false;

                // Load runs on a thread-pool task. The dialog's own file name is passed as well
                // because Load reads that file directly when no re-association is selected.
                await Task.Factory.StartNew(() => Load(fileToOpen, dialogFileName));
                // Runs after the await, on the UI thread, with whatever Load left in importXmlDoc
                // and reassociationXcDoc.
                ImportAndReassociate();
                WindowEnabled = true;
                Mouse.OverrideCursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Fills importXmlDoc, plus reassociationXcDoc when re-association is selected. With either
        /// re-association flag, the XML comes from the decrypted IFC project in ifcFile and the
        /// chosen file is not read; otherwise the chosen file is parsed as XML. The early returns
        /// only end Load: Import still calls ImportAndReassociate with whatever was assigned.
        /// </summary>
        public void Load(string ifcFile, string dialogFileName)
        {
            if(ReassociateLoadList || ReassociateLevels)
            {
                // The progress bar is shown only around the decrypting load; ProgressChanged
                // receives the progress that XcDoc.Load reports.
                ProgressVisibility = Visibility.Visible;
                reassociationXcDoc = LoadAndDecrypt(ifcFile);
                // Forces the bar to 100% and clears the status text once XcDoc.Load has returned.
                ProgressChanged(100, "");
                // The decrypted document's own XML becomes the import source, so ImportData reads
                // its sections from the same older project that the re-association passes use.
                importXmlDoc = reassociationXcDoc.XmlDoc;
                ProgressVisibility = Visibility.Collapsed;

                // Re-association needs a Crane document; any other document type stops here with a
                // message.
                if (reassociationXcDoc.GetDocType() != eDocType.Crane)
                {
                    _mainVM.DisplayMessage("The IFC File required for re-association is not from an As Built Model");
                    return;
                }
                else if(importXmlDoc == null || importXmlDoc.Root == null)
                {
                    _mainVM.DisplayMessage("The IFC File required for re-association could not be read.");
                    return;
                }
            }
            else
            {
                try
                {
                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing. The nested usings dispose the XmlReader first and then the
                    // StreamReader, which also closes the FileStream it wraps.
                    using (TextReader tr = new StreamReader(new FileStream(dialogFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        using (var reader = XmlReader.Create(tr))
                        {
                            importXmlDoc = XDocument.Load(reader);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text, stack trace included, goes to both the log and the
                    // message box, and importXmlDoc is not assigned.
                    string msg = "Error importing data: " + ex;
                    logger.Error(msg);
                    _mainVM.DisplayMessage(msg);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after Load. ImportData comes first so the load-list and pour trees
        /// hold their imported nodes before the re-association passes search them. Both passes read
        /// reassociationXcDoc, which is closed only after them.
        /// </summary>
        public void ImportAndReassociate()
        {
            ImportData(importXmlDoc);

            if(ReassociateLoadList)
            {
                ReassociateLoadListData(reassociationXcDoc);
            }

            if (ReassociateLevels)
            {
                ReassociateLevelData(reassociationXcDoc);
            }

            // Closing and clearing both fields releases the decrypted document, so the next import
            // starts from a new Load.
            reassociationXcDoc?.Close();
            reassociationXcDoc = null;
            importXmlDoc = null;

            // The candidate prompts hide the geometry layer and mark numbers; this shows them
            // again whether or not a prompt ran.
            var geoLayer = _mainVM.GetGeometryLayer();
            geoLayer.IsVisible = true;
            _mainVM.MarkNumbersManager.HideAll = false;
            // Deactivates the tool once one import has finished.
            IsActive = false;
        }

        /// <summary>
        /// Selection handler shared by the candidate dialogs and the result windows; it does
        /// nothing unless the sender is a DataImportReassociationWindow. A load-list candidate row
        /// greys out every candidate in the list and shows the selected one opaque green. A result
        /// row undoes the previous highlight, zooms to the current entity and shows the current and
        /// imported geometry together in green and red.
        /// </summary>
        private void ResultItem_OnSelectedItemChanged(object sender, System.EventArgs e)
        {
            if(sender is DataImportReassociationWindow dataImportReassociationWindow)
            {

                if (dataImportReassociationWindow.SelectedItem is DataImportLoadListReassociationItem selectedLoadListItem)
                {
                    // Every candidate in the window, the selected one included, is first made grey
                    // and transparent, so exactly one stays highlighted after the next two lines.
                    foreach (var item in dataImportReassociationWindow.Items)
                    {
                        if (item is DataImportLoadListReassociationItem loadListItem)
                        {
                            loadListItem.Entity.Geometry.OverrideDrawColor = XcColor.Gray;
                            loadListItem.Entity.Geometry.IsTransparent = true;
                        }
                    }

                    selectedLoadListItem.Entity.Geometry.OverrideDrawColor = XcColor.Green;
                    selectedLoadListItem.Entity.Geometry.IsTransparent = false;

                    // Redraws the view with the new colours.
                    _mainVM.Refresh();
                }
                else if (dataImportReassociationWindow.SelectedItem is DataImportResultItem dataImportResultItem)
                {
                    // Undoes the previous pair's colours and makes it transparent again with no
                    // override colour, the state the whole layer is put in before the result
                    // window opens.
                    if (currentResultItem != null)
                    {
                        currentResultItem.CurrentEntity.Geometry.IsTransparent = true;
                        currentResultItem.ImportedEntity.Geometry.IsTransparent = true;
                        currentResultItem.CurrentEntity.Geometry.OverrideDrawColor = null;
                        currentResultItem.ImportedEntity.Geometry.OverrideDrawColor = null;
                    }

                    // The zoom box is the current entity's extents, padded by 15% of their
                    // GetDistance value: a value of 10 passes 1.5 to ThickenExtents.
                    var targetExtents = dataImportResultItem.CurrentEntity.Geometry.GetExtents(true);
                    targetExtents = GeomUtils.ThickenExtents(targetExtents, targetExtents.GetDistance() * 0.15f);
                    // Zooms to the padded box with a fixed view orientation; the quaternion and
                    // the remaining arguments are passed as they stand.
                    _mainVM.ViewManager.ZoomToFit(targetExtents, new XcQuaternion(0.46194f, -0.19134f, -0.33141f, 0.8001031f), true, 0.75f, 16);

                    // The tool layer is emptied so only the selected pair is drawn in it.
                    GetLayer().Clear();
                    GetLayer().Geometry.Add(dataImportResultItem.CurrentEntity.Geometry);
                    GetLayer().Geometry.Add(dataImportResultItem.ImportedEntity.Geometry);

                    dataImportResultItem.CurrentEntity.Geometry.OverrideDrawColor = XcColor.Green;
                    dataImportResultItem.ImportedEntity.Geometry.OverrideDrawColor = XcColor.Red;

                    // Kept so the next selection, or the code after the result window closes, can
                    // clear this pair's colours.
                    currentResultItem = dataImportResultItem;

                    dataImportResultItem.CurrentEntity.Geometry.IsTransparent = false;
                    dataImportResultItem.ImportedEntity.Geometry.IsTransparent = false;
                }
            }
        }

        /// <summary>
        /// Opens the file as a new XcDoc. The true flag and the merge property string from the
        /// universal IFC settings are passed to XcDoc.Load as they stand, and progress is reported
        /// through ProgressChanged. The caller owns the returned document and must Close it, which
        /// ImportAndReassociate does.
        /// </summary>
        private XcDoc LoadAndDecrypt(string filename)
        {
            var progressDelegate = new ReportProgressDelegate(ProgressChanged);

            var reAssociationXcDoc = new XcDoc();
            reAssociationXcDoc.Load(filename, true, progressDelegate, _mainVM.Settings.UniversalIfcSettings.GetMergePropertyString());

            return reAssociationXcDoc;
        }

        /// <summary>
        /// Progress callback. It writes both bound properties, so the window shows the reported
        /// percentage and status.
        /// </summary>
        public void ProgressChanged(int percentProgress, string status)
        {
            ProgressValue = percentProgress;
            Message = status;
        }

        /// <summary>
        /// Creates a dictionary of XcEntity by their IFC Hierarchy path. Entities without an IfcObj are skipped.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        private Dictionary<string, XcEntity> SortEntitiesByIFCHierarchyPath(List<XcEntity> entities)
        {
            // Keyed by XcUtils.GetFullHierarchy of each entity's IfcObj. When two entities share a
            // path, the first one in the list is kept and later ones are ignored. The indexer
            // writes in ImportData work the other way: there the last entity wins.
            Dictionary<string, XcEntity> mapping = new Dictionary<string, XcEntity>();

            foreach (var entity in entities)
            {
                if (entity.IfcObj != null)
                {
                    string path = XcUtils.GetFullHierarchy(entity.IfcObj);
                    if (!mapping.ContainsKey(path))
                    {
                        mapping.Add(path, entity);
                    }
                }
            }

            return mapping;
        }



        /// <summary>
        /// Rebuilds parts of the active document from the XML root, one section at a time; each
        /// section runs only when its option is set and its element exists with children.
        /// importedXmlDoc must not be null, because its Root is read before any check. With no
        /// active document nothing is imported and the view settings below are left alone.
        /// </summary>
        public void ImportData(XDocument importedXmlDoc)
        {
            XElement xmlRoot = importedXmlDoc.Root;
            // Cleared for each import so the closing message lists only the types skipped in this
            // run.
            logMessages.Clear();

            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            // Critical notes are restored to this saved state at the end, while manipulation is
            // simply set back to true there.
            var criticalNotesEnabled = _mainVM.ViewManager.CriticalNotesEnabled;
            _mainVM.ViewManager.ManipulationEnabled = false;
            _mainVM.ViewManager.CriticalNotesEnabled = false;
            // Load-list section. Existing non-IFC nodes are deleted and IFC objects are indexed by
            // path. Then the XML tree is recreated in four levels: equipment, zones, children and
            // sub-children, with matching IFC objects moved under the new zones.
            if (this.LoadList && xmlRoot.Element("LoadListTree") != null && xmlRoot.Element("LoadListTree").HasElements)
            {
                var tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.LoadList);

                if (tree != null)
                {
                    var originalTreeStyle = _mainVM.ActiveDoc.ActiveTree;
                    // Makes the load list the active tree, which the ActiveTree.Items checks
                    // further down depend on.
                    _mainVM.ActiveDoc.SetTree(eTreeStyle.LoadList);

                    // Need to map to the current ElreLin3D Doc Tree elements. Since the ids don't match, we'll use the fully qualified name to line things up. This will also find elements with the same name under different parents
                    Dictionary<string, XcEntity> currentIfcTree = new Dictionary<string, XcEntity>();
                    // Collects the nodes to delete: anything without an IfcObj whose image is not
                    // one of the four kept crane images.
                    List<XcEntity> removed = new List<XcEntity>();

                    // Delete all current items except zones and child nodes that are duplicates
                    foreach (var entity in tree.GetFlatTreeItems(true))
                    {
                        // IFC objects and nodes with the Crane, Crane concrete, Crane DRDA or
                        // Crane time image are kept. Only the IFC ones are indexed, and a later
                        // entity with the same path overwrites an earlier one.
                        if (entity.IfcObj != null || entity.ImgSource == ResourceUtils.Crane_File || entity.ImgSource == ResourceUtils.Crane_Concrete_File || entity.ImgSource == ResourceUtils.Crane_DRDA_File || entity.ImgSource == ResourceUtils.Crane_Time_File)
                        {
                            if (entity.IfcObj != null)
                            {
                                currentIfcTree[XcUtils.GetFullHierarchy(entity.IfcObj)] = entity;
                            }
                        }
                        else
                        {
                            removed.Add(entity);
                        }
                    }

                    // The old nodes are deleted before anything is created. The list is then
                    // cleared so it can be passed again to the later Delete.
                    _mainVM.TreeManager.Delete(removed);
                    removed.Clear();

                    // createdEntityMapping records which XML element produced or matched each
                    // entity, for the linking pass. xmlGuidToEntityDictionary maps the saved Guid
                    // of each matched IFC child to its entity, so saved LinkedEntityGuids can be
                    // resolved.
                    Dictionary<XElement, XcEntity> createdEntityMapping = new Dictionary<XElement, XcEntity>();
                    Dictionary<string, XcEntity> xmlGuidToEntityDictionary = new Dictionary<string, XcEntity>();

                    // Only direct children of LoadListTree are top-level items; an element without
                    // EntityType is skipped together with its whole subtree.
                    foreach (var itemElement in xmlRoot.Element("LoadListTree").Elements())
                    {
                        var entityTypeElement = itemElement.Element("EntityType");
                        if (entityTypeElement != null)
                        {
                            XcEntity createdEntity = null;

                            // The equipment element reuses or adds the crane through
                            // ErectionManager. Every other type goes through
                            // CreateEntityFromLoadListElement with no parent, which adds the
                            // result as a root item of the tree.
                            if (entityTypeElement.Value == ResourceUtils.Crane_Equipment_File)
                            {
                                createdEntity = _mainVM.ErectionManager.GetAddCrane();
                            }
                            else
                            {
                                createdEntity = CreateEntityFromLoadListElement(xmlRoot, itemElement, tree, null);
                            }

                            if (createdEntity != null)
                            {
                                createdEntityMapping[itemElement] = createdEntity;

                                // Each created item's element must contain a Children element,
                                // because Elements() is called on it without a null check; the
                                // same holds for zone and child elements below.
                                foreach (var zoneElement in itemElement.Element("Children").Elements())
                                {
                                    var zoneTypeElement = zoneElement.Element("EntityType");
                                    if (zoneTypeElement != null)
                                    {
                                        XcEntity zoneEntity = null;

                                        // A zone element becomes a new renamable zone node under
                                        // the created item and is made ErectionManager's active
                                        // zone, so the last zone created is the active one after
                                        // the loop.
                                        if (zoneTypeElement.Value == ResourceUtils.Crane_Zone_File)
                                        {
                                            zoneEntity = new XcEntity(_mainVM.ActiveDoc);
                                            zoneEntity.TreeName = ResourceUtils.Crane_Zone_File;
                                            zoneEntity.ImgSource = ResourceUtils.Crane_Zone_File;
                                            zoneEntity.IsTreeNameReadOnly = false;
                                            zoneEntity.IsVisible = true;
                                            zoneEntity.IsVisibleInTree = true;
                                            createdEntity.AddMoveChild(zoneEntity);
                                            _mainVM.ErectionManager.ActiveZone = zoneEntity;
                                        }
                                        else
                                        {
                                            zoneEntity = CreateEntityFromLoadListElement(xmlRoot, zoneElement, tree, createdEntity);
                                        }

                                        if (zoneEntity != null)
                                        {
                                            createdEntityMapping[zoneElement] = zoneEntity;

                                            // A zone child is either an existing IFC object found
                                            // by its saved IfcPath or a newly created entity; only
                                            // the first kind gets a Guid entry.
                                            foreach (var childElement in zoneElement.Element("Children").Elements())
                                            {
                                                XcEntity childEntity = null;
                                                string ifcPath = childElement.Element("IfcPath")?.Value;

                                                // The path must be non-empty and present in the
                                                // index built from the current tree; an unknown path
                                                // falls to the else branch and creates a new entity.
                                                if (!string.IsNullOrEmpty(ifcPath) && currentIfcTree.ContainsKey(ifcPath))
                                                {
                                                    childEntity = currentIfcTree[ifcPath];
                                                    // A null or non-IFC entry is skipped entirely, so
                                                    // its element is neither mapped nor linked.
                                                    if (childEntity == null || childEntity.IfcObj == null)
                                                    {
                                                        continue;
                                                    }

                                                    string guid = childElement.Element("Guid")?.Value;
                                                    if (!string.IsNullOrEmpty(guid))
                                                    {
                                                        // The Guid is recorded for the part itself, before
                                                        // the part may be swapped for its assembly below.
                                                        xmlGuidToEntityDictionary[guid] = childEntity;
                                                    }

                                                    // When the part's parent is an element assembly, the
                                                    // assembly is moved instead of the part, and the
                                                    // rest of this step works on the assembly.
                                                    if (childEntity.Parent != null && childEntity.Parent.ObjectType != null && childEntity.Parent.ObjectType == XcUtils.ElementAssemblyType)
                                                    {
                                                        childEntity = childEntity.Parent;
                                                    }

                                                    // Equipment nodes are never moved, and only entities
                                                    // listed in the active tree's Items are moved. A
                                                    // root entity is taken out of Items before
                                                    // AddMoveChild places it under the zone.
                                                    if (childEntity.ImgSource != ResourceUtils.Crane_Equipment_File && _mainVM.ActiveDoc.ActiveTree.Items.Contains(childEntity))
                                                    {
                                                        if (childEntity.Parent == null)
                                                        {
                                                            _mainVM.ActiveDoc.ActiveTree.Items.Remove(childEntity);
                                                        }

                                                        zoneEntity.AddMoveChild(childEntity);
                                                        // Moved objects are hidden in the 3D view but shown
                                                        // in the tree under their zone.
                                                        childEntity.IsVisible = false;
                                                        childEntity.IsVisibleInTree = true;
                                                    }
                                                }
                                                else
                                                {
                                                    childEntity = CreateEntityFromLoadListElement(xmlRoot, childElement, tree, zoneEntity);
                                                }

                                                // A matched IFC object is mapped even when it was
                                                // not moved, so the linking pass still writes its
                                                // transform and custom data.
                                                if (childEntity != null)
                                                {
                                                    createdEntityMapping[childElement] = childEntity;

                                                    // Sub-children are always created fresh under the
                                                    // child; they are never matched by IfcPath.
                                                    foreach (var subChildElement in childElement.Element("Children").Elements())
                                                    {
                                                        XcEntity subChildEntity = CreateEntityFromLoadListElement(xmlRoot, subChildElement, tree, childEntity);
                                                        if (subChildEntity != null)
                                                        {
                                                            createdEntityMapping[subChildElement] = subChildEntity;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Now go through and fully link everything in the mapping together and setup references to self entity as linked entity
                    foreach(var mapping in createdEntityMapping)
                    {
                        // This pass runs after the whole tree is built, so every Guid recorded
                        // above is available when LinkedEntityGuids are resolved.
                        var createdEntity = mapping.Value;
                        var itemElement = mapping.Key;

                        if(createdEntity != null && itemElement != null)
                        {
                            XmlCompleteLinkingBetweenSavedAndCreatedEntities(xmlGuidToEntityDictionary, itemElement, createdEntity);
                        }
                    }


                    // Brace and fence geometry is built only after the linking pass has written
                    // transforms and custom data onto the new entities.
                    _mainVM.BracingManager.CreateGeometry();
                    _mainVM.FencingManager.CreateGeometry();

                    //Create the missing images
                    _mainVM.TreeManager.CreateImages(createdEntityMapping.Values.Where(ent => ent.ImgSource == ResourceUtils.Crane_Add_File), _mainVM.ActiveDoc);

                    // Must be called after images are created or the delete could fail
                    _mainVM.TreeManager.Delete(removed);

                    // Shows everything, unchecks every load-list item and collapses the tree, then
                    // shows everything again. The undo history is cleared so none of the import
                    // steps remain undoable.
                    _mainVM.ViewManager.ShowAll();

                    foreach (var item in tree.GetFlatTreeItems())
                    {
                        item.IsChecked = false;
                    }

                    _mainVM.TreeManager.CollapseAll();

                    _mainVM.ViewManager.ShowAll();
                    _mainVM.ActiveDoc.ClearUndoHistory();
                    _mainVM.Refresh();
                }
            }
            // The remaining sections are independent; each one is passed its XML element and the
            // active document.
            if (this.Surfaces && xmlRoot.Element("Surfaces") != null && xmlRoot.Element("Surfaces").HasElements)
            {
                DataReader.ReadSurfaceInfoItems(xmlRoot.Element("Surfaces"), _mainVM.ActiveDoc);
            }
            if (this.Markups && xmlRoot.Element("Annotations") != null && xmlRoot.Element("Annotations").HasElements)
            {
                DataReader.ReadMarkups(xmlRoot.Element("Annotations"), _mainVM.ActiveDoc);
            }
            // PDFs and OBJ data are both read from the Resources element, and either option can be
            // set without the other.
            if (this.ConnectionPdFs && xmlRoot.Element("Resources") != null && xmlRoot.Element("Resources").HasElements)
            {
                DataReader.ReadPDFs(xmlRoot.Element("Resources"), _mainVM.ActiveDoc);
            }
            if (this.MarkData && xmlRoot.Element("MarkerNumberings") != null && xmlRoot.Element("MarkerNumberings").HasElements)
            {
                DataReader.ReadMarkData(xmlRoot.Element("MarkerNumberings"), _mainVM.ActiveDoc);
            }
            // OBJ section. After the resources are read, each brace OBJ in the active tree gets
            // geometry and its meshes are placed on the brace's flat face.
            if (this.ObjData)
            {
                if (xmlRoot.Element("Resources") != null && xmlRoot.Element("Resources").HasElements)
                {
                    DataReader.ReadObjData(xmlRoot.Element("Resources"), _mainVM.ActiveDoc);
                    //create load list obj entities
                    foreach(var entity in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems())
                    {
                        // Brace OBJ entities are found by "Brace:" in the tree name and by a
                        // custom-data resource key equal to one of the document's resource keys.
                        if (entity.TreeName.Contains("Brace:"))
                        {
                            foreach (var resourcekey in _mainVM.ActiveDoc.Resources.Keys)
                            {
                                if (entity.CustomData["ElreLinObjResourceKey"] == resourcekey)
                                {
                                    // Without an ObjPath, the OBJ and an optional MTL come from
                                    // document resources named after the brace. For TreeName
                                    // "Brace: B12" the name is "B12", so the lookups use "B12Obj"
                                    // and "B12Mtl".
                                    if (string.IsNullOrEmpty(entity.ObjPath))
                                    {
                                        FileInfo mtlFile = null;

                                        string name = entity.TreeName.Replace("Brace:","").Trim();
                                        // The MTL resource is looked up only when BraceMtlFileName
                                        // is in custom data, and only its file name is passed to
                                        // ObjReader.
                                        if(entity.CustomData.ContainsKey("BraceMtlFileName"))
                                        {
                                            mtlFile = ResourceUtils.GetFile(_mainVM.ActiveDoc, name + "Mtl", ResourceUtils.GenericFileTypeFilters);
                                        }

                                        var data = ObjReader.Read(ResourceUtils.GetFile(_mainVM.ActiveDoc, name + "Obj", ResourceUtils.GenericFileTypeFilters).FullName, mtlFile == null ? null : mtlFile.Name);

                                        // The geometry is replaced and added to the geometry layer
                                        // only when the reader returned a model.
                                        if (data.Model != null)
                                        {
                                            entity.Geometry = data.Model;
                                            _mainVM.GetGeometryLayer().Geometry.Add(entity.Geometry);
                                        }
                                    }
                                    else if (File.Exists(entity.ObjPath))
                                    {
                                        ObjReader.Read(entity);
                                        if(entity.Geometry is XcModel readModel)
                                        {
                                            _mainVM.GetGeometryLayer().Geometry.Add(readModel);
                                        }
                                    }

                                    //fix up object geometry
                                    var faces = _mainVM.BracingManager.GetBraceFaces(entity, BraceUtils.flatFaceKey, BraceUtils.flatFaceDirectionKey, 0.001f);
                                    // Face information comes from the brace faces found with a
                                    // tolerance of 0.001 and is stored in FacePlacementInfo for
                                    // the transform loop below.
                                    FacePlacementInfo = new FacePlacementInfo(faces);
                                    _mainVM.BracingManager.FindObjFace(entity, BraceUtils.flatFaceKey, BraceUtils.flatFaceDirectionKey);

                                    // Every value defaults to zero. float.TryParse also yields 0
                                    // when the stored text is not a number, so a bad entry acts as
                                    // no offset or rotation.
                                    float widthOffset = 0;
                                    float heightOffset = 0;
                                    float rotation = 0;
                                    float faceRotation = 0;
                                    XcVector3 faceDirection = XcVector3.Zero;
                                    XcVector3 rightDirection = XcVector3.Zero;

                                    // Called before the custom-data keys below are read.
                                    _mainVM.BracingManager.CheckFixObjectData(entity);

                                    if(entity.CustomData.ContainsKey(BraceUtils.widthOffsetKey))
                                    {
                                        float.TryParse(entity.CustomData[BraceUtils.widthOffsetKey], out widthOffset);
                                    }

                                    if(entity.CustomData.ContainsKey(BraceUtils.heightOffsetKey))
                                    {
                                        float.TryParse(entity.CustomData[BraceUtils.heightOffsetKey], out heightOffset);
                                    }

                                    if(entity.CustomData.ContainsKey(BraceUtils.rotationKey))
                                    {
                                        float.TryParse(entity.CustomData[BraceUtils.rotationKey], out rotation);
                                    }

                                    if (entity.CustomData.ContainsKey(BraceUtils.faceRotationKey))
                                    {
                                        float.TryParse(entity.CustomData[BraceUtils.faceRotationKey], out faceRotation);
                                    }

                                    if (entity.CustomData.ContainsKey(BraceUtils.flatFaceDirectionKey))
                                    {
                                        faceDirection = GeomUtils.StringToVector(entity.CustomData[BraceUtils.flatFaceDirectionKey]);
                                    }

                                    if (entity.CustomData.ContainsKey(BraceUtils.flatFaceRightDirectionKey))
                                    {
                                        rightDirection = GeomUtils.StringToVector(entity.CustomData[BraceUtils.flatFaceRightDirectionKey]);
                                    }

                                    if (entity.CustomData.ContainsKey(BraceUtils.secondaryOrientationKey))
                                    {
                                        var braceOrientation = entity.CustomData[BraceUtils.secondaryOrientationKey];
                                    }

                                    //fix object
                                    var model = entity.Geometry as XcModel;
                                    // Translation to the face centre, the last factor of each
                                    // mesh's transform product.
                                    var mResetToCenter = new XcMatrix();
                                    mResetToCenter = XcMatrix.CreateTranslation(this.FacePlacementInfo.Center);


                                    // Angles are stored in degrees and offsets in inches: 90
                                    // becomes about 1.5708 radians and 12 inches becomes 0.3048 m.
                                    var rRotation = GeomUtils.DegToRad(rotation);
                                    var rFaceRotation = GeomUtils.DegToRad(faceRotation);
                                    var width = 0f;
                                    var height = 0f;
                                    width = GeomUtils.InchesToMeters(widthOffset);
                                    height = GeomUtils.InchesToMeters(heightOffset);

                                    // The offsets move along X (width) and Y (height); the
                                    // rotation turns about Z and the face rotation about X.
                                    var mTranslation = XcMatrix.CreateTranslation(width * 1, height * 1, 0);
                                    var mRotation = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, rRotation);
                                    var mFaceRotation = XcMatrix.CreateFromAxisAngle(XcVector3.UnitX, rFaceRotation);

                                    foreach (var mesh in model.Meshes)
                                    {
                                        // The up and right matrices depend only on
                                        // FacePlacementInfo, so every mesh of the model receives
                                        // the same transform.
                                        var mUp = XcMatrix.Identity;
                                        var mRight = XcMatrix.Identity;

                                        //up
                                        var newVectorUp = XcVector3.TransformVector(XcVector3.UnitZ, mRight);
                                        // newVectorUp is UnitZ here because mRight is still the
                                        // identity. The up angle is the signed angle from Z to the
                                        // face direction, measured about the right direction.
                                        var upAngle = XcVector3.CalculateSignedAngle(XcVector3.UnitZ, this.FacePlacementInfo.FaceDirection, this.FacePlacementInfo.RightDirection);

                                        // When the two vectors are parallel or opposite, the
                                        // unsigned angle is used instead, giving 0 or a half turn.
                                        if (GeomUtils.VectorEqualsOrOpposite(newVectorUp, FacePlacementInfo.FaceDirection))
                                        {
                                            upAngle = XcVector3.CalculateAngle(newVectorUp, FacePlacementInfo.FaceDirection);
                                        }

                                        // A near-zero angle leaves mUp as the identity.
                                        if (!GeomUtils.FloatEquals(upAngle, 0))
                                        {
                                            mUp = XcMatrix.CreateFromAxisAngle(this.FacePlacementInfo.RightDirection, upAngle);
                                        }

                                        //right
                                        var newVectorRight = XcVector3.TransformVector(XcVector3.UnitX, mUp);
                                        // The X axis after the up rotation is then turned about
                                        // the face direction until it lines up with the face's
                                        // right direction, with the same parallel-or-opposite
                                        // fallback.
                                        var rightAngle = XcVector3.CalculateSignedAngle(newVectorRight, FacePlacementInfo.RightDirection, FacePlacementInfo.FaceDirection);
                                        if (GeomUtils.VectorEqualsOrOpposite(newVectorRight, FacePlacementInfo.RightDirection))
                                        {
                                            rightAngle = XcVector3.CalculateAngle(newVectorRight, FacePlacementInfo.RightDirection);
                                        }
                                        if (!GeomUtils.FloatEquals(rightAngle, 0))
                                        {
                                            mRight = XcMatrix.CreateFromAxisAngle(this.FacePlacementInfo.FaceDirection, rightAngle);
                                        }



                                        // The product is built in this fixed order: user rotation,
                                        // face rotation, offset, up and right alignment, then the
                                        // move to the face centre.
                                        mesh.Transform = mRotation * mFaceRotation * mTranslation * mUp * mRight * mResetToCenter;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Levels section. It builds the pour tree from PourTree, creating one level for each
            // Level_Add_File element and moving the IFC objects listed under it, found by IfcPath.
            if (this.Levels && xmlRoot.Element("PourTree") != null && xmlRoot.Element("PourTree").HasElements)
            {
                var tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.Pour);

                if (tree != null)
                {
                    // Makes the pour tree active so the ActiveTree.Items checks below target it.
                    _mainVM.ActiveDoc.SetTree(eTreeStyle.Pour);

                    // Need to map to the current ElreLin3D Doc Tree elements. Since the ids don't match, we'll use the fully qualified name to line things up. This will also find elements with the same name under different parents
                    Dictionary<string, XcEntity> currentIfcTree = new Dictionary<string, XcEntity>();
                    List<XcEntity> removed = new List<XcEntity>();

                    // Delete all current items except levels, non ifc things are only levels
                    foreach (var entity in tree.GetFlatTreeItems(true))
                    {
                        // IFC objects are indexed by path and hidden from the tree; they become
                        // visible again only when moved under an imported level.
                        if (entity.IfcObj != null)
                        {
                            currentIfcTree[XcUtils.GetFullHierarchy(entity.IfcObj)] = entity;
                            entity.IsVisibleInTree = false;
                        }
                        else
                        {
                            // An existing level node's children go back to the root list and the
                            // level leaves the root list, so those IFC children can be matched
                            // again below.
                            if (entity.ImgSource == ResourceUtils.Level_Add_File)
                            {
                                foreach(var child in entity.Children)
                                {
                                    tree.Items.Add(child);
                                    child.Parent = null;
                                }

                                tree.Items.Remove(entity);
                            }

                            removed.Add(entity);
                        }
                    }

                    removed.Clear();

                    Dictionary<XElement, XcEntity> createdEntityMapping = new Dictionary<XElement, XcEntity>();
                    Dictionary<string, XcEntity> xmlGuidToEntityDictionary = new Dictionary<string, XcEntity>();

                    foreach (var itemElement in xmlRoot.Element("PourTree").Elements())
                    {
                        var entityTypeElement = itemElement.Element("EntityType");
                        if (entityTypeElement != null)
                        {
                            XcEntity createdEntity = null;

                            // Only level elements create an entity, through the EditLevelsTool
                            // looked up by name in the tool list; other top-level types are
                            // skipped.
                            if (entityTypeElement.Value == ResourceUtils.Level_Add_File)
                            {
                                createdEntity = (_mainVM.Tools[nameof(EditLevelsTool)] as EditLevelsTool).AddLevel();
                            }

                            if (createdEntity != null)
                            {
                                createdEntityMapping[itemElement] = createdEntity;

                                foreach (var childElement in itemElement.Element("Children").Elements())
                                {
                                    XcEntity childEntity = null;
                                    string ifcPath = childElement.Element("IfcPath")?.Value;

                                    // Level children are matched only by IfcPath; unlike the
                                    // load-list section, no new entity is created when the path is
                                    // unknown.
                                    if (!string.IsNullOrEmpty(ifcPath) && currentIfcTree.ContainsKey(ifcPath))
                                    {
                                        childEntity = currentIfcTree[ifcPath];
                                        if (childEntity == null || childEntity.IfcObj == null)
                                        {
                                            continue;
                                        }

                                        string guid = childElement.Element("Guid")?.Value;
                                        if (!string.IsNullOrEmpty(guid))
                                        {
                                            xmlGuidToEntityDictionary[guid] = childEntity;
                                        }

                                        if (childEntity.Parent != null && childEntity.Parent.ObjectType != null && childEntity.Parent.ObjectType == XcUtils.ElementAssemblyType)
                                        {
                                            childEntity = childEntity.Parent;
                                        }

                                        // The object is moved under the level, hidden in the 3D
                                        // view and shown in the tree. Its descendants are made
                                        // visible in the tree because the indexing loop above hid
                                        // every IFC object.
                                        if (_mainVM.ActiveDoc.ActiveTree.Items.Contains(childEntity))
                                        {
                                            if (childEntity.Parent == null)
                                            {
                                                _mainVM.ActiveDoc.ActiveTree.Items.Remove(childEntity);
                                            }

                                            createdEntity.AddMoveChild(childEntity);
                                            childEntity.IsVisible = false;
                                            childEntity.IsVisibleInTree = true;

                                            foreach (var descendant in childEntity.GetAllChildren())
                                            {
                                                descendant.IsVisibleInTree = true;
                                            }
                                        }
                                    }

                                    if (childEntity != null)
                                    {
                                        createdEntityMapping[childElement] = childEntity;

                                        // Sub-children are created fresh under the matched object,
                                        // as in the load-list section.
                                        foreach (var subChildElement in childElement.Element("Children").Elements())
                                        {
                                            XcEntity subChildEntity = CreateEntityFromLoadListElement(xmlRoot, subChildElement, tree, childEntity);
                                            if (subChildEntity != null)
                                            {
                                                createdEntityMapping[subChildElement] = subChildEntity;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Now go through and fully link everything in the mapping together and setup references to self entity as linked entity
                    foreach (var mapping in createdEntityMapping)
                    {
                        var createdEntity = mapping.Value;
                        var itemElement = mapping.Key;

                        if (createdEntity != null && itemElement != null)
                        {
                            XmlCompleteLinkingBetweenSavedAndCreatedEntities(xmlGuidToEntityDictionary, itemElement, createdEntity);
                        }
                    }

                    _mainVM.TreeManager.Delete(removed);

                    // Same clean-up as the load-list section: show all, uncheck, collapse, show
                    // again, clear the undo history and refresh.
                    _mainVM.ViewManager.ShowAll();
                    foreach (var item in tree.GetFlatTreeItems())
                    {
                        item.IsChecked = false;
                    }

                    _mainVM.TreeManager.CollapseAll();
                    _mainVM.ViewManager.ShowAll();
                    _mainVM.ActiveDoc.ClearUndoHistory();
                    _mainVM.Refresh();
                }
            }

            // Reset here so the message box and any re-association windows that follow show the
            // normal cursor; Import sets it again at the end.
            Mouse.OverrideCursor = Cursors.Arrow;

            // Each skipped name is appended on its own line after the summary text.
            if (logMessages.Any())
            {
                var messageSummary = "These entity types were skipped because they do not exist in this version of ElreLin3D. Please contact info@vendor.example for details.";
                foreach (var msg in logMessages)
                {
                    messageSummary = messageSummary + Environment.NewLine + msg;
                }

                _mainVM.DisplayMessage(messageSummary);
            }

            _mainVM.ViewManager.ManipulationEnabled = true;
            _mainVM.ViewManager.CriticalNotesEnabled = criticalNotesEnabled;
        }

        // Occurs after all XcEntities have been created from xml and mapped to their respective xml elements.
        // The dictionary maps saved guids to entities and is used to fix up linked entities.
        private void XmlCompleteLinkingBetweenSavedAndCreatedEntities(Dictionary<string, XcEntity> guidToFilePathdictionary, XElement itemElement, XcEntity createdEntity)
        {
            // Writes saved state from an XML element onto the entity built or matched for it. The
            // transform and every CustomData child are applied to every entity. Tree name, image
            // source and links are applied only to entities without an IfcObj, so matched IFC
            // objects keep their own names.
            if (guidToFilePathdictionary == null || itemElement == null || createdEntity == null)
            {
                return;
            }

            var createdEntityMatrixElement = itemElement.Element("Transform");
            if (createdEntityMatrixElement != null)
            {
                var xcMatrix = DataReader.ReadMatrix4(createdEntityMatrixElement);
                createdEntity.Transform = xcMatrix;
            }

            var customDataElement = itemElement.Element("CustomData");

            if (customDataElement != null)
            {
                foreach (var customDataItemElement in customDataElement.Elements())
                {
                    // Element local names become keys and overwrite existing entries, so <A>2</A>
                    // stores "2" under "A".
                    createdEntity.CustomData[customDataItemElement.Name.LocalName] = customDataItemElement.Value;
                }
            }

            if (createdEntity.IfcObj == null)
            {
                var treeNameElement = itemElement.Element("TreeName");
                if (treeNameElement != null)
                {
                    createdEntity.TreeName = treeNameElement.Value;
                }

                var imageSourceElement = itemElement.Element("ImageSource");
                if (imageSourceElement != null)
                {
                    createdEntity.ImgSource = imageSourceElement.Value;
                }

                var linkedEntitiesElement = itemElement.Element("LinkedEntityGuids");
                if (linkedEntitiesElement != null)
                {
                    var guidElements = linkedEntitiesElement.Elements();

                    // Only the first two saved Guids are considered. A slot is replaced only when
                    // its Guid is known and the entity already has at least two LinkedEntities
                    // entries: for g1, g2, g3 with only g1 known, just LinkedEntities[0] changes.
                    for (int i = 0; i < Math.Min(2, guidElements.Count()); i++)
                    {
                        var guidElement = guidElements.ElementAt(i);
                        if (guidToFilePathdictionary.ContainsKey(guidElement.Value))
                        {
                            if (createdEntity.LinkedEntities.Count >= 2)
                            {
                                createdEntity.LinkedEntities[i] = guidToFilePathdictionary[guidElement.Value];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one entity from a load-list or pour-tree element, attaches it and returns it, or
        /// returns null when the type is not handled. Brace, I-beam, angle, strap and brace-beam
        /// types need a parent and come from BracingManager. Chain hoist, annotation, fence, OBJ
        /// and, with ObjData, Crane_File types are created with or without a parent. The result
        /// becomes a root item when parent is null and a child of the parent otherwise.
        /// </summary>
        private XcEntity CreateEntityFromLoadListElement(XElement rootElement, XElement itemElement, XcTree tree, XcEntity parent = null)
        {
            var entityTypeElement = itemElement.Element("EntityType");
            if (entityTypeElement == null)
            {
                return null;
            }

            XcEntity createdEntity = null;

            if (parent != null)
            {
                if (entityTypeElement.Value == ResourceUtils.Crane_Brace_File)
                {
                    createdEntity = _mainVM.BracingManager.GetCreateBrace(parent);
                }
                else if (entityTypeElement.Value == ResourceUtils.Crane_I_Beam_File)
                {
                    createdEntity = _mainVM.BracingManager.GetCreateSoldier(parent);
                }
                else if (entityTypeElement.Value == ResourceUtils.Crane_Angle_File)
                {
                    createdEntity = _mainVM.BracingManager.GetCreateAngle(parent);
                }
                else if (entityTypeElement.Value == ResourceUtils.Crane_Strap_File)
                {
                    createdEntity = _mainVM.BracingManager.GetCreateStrap(parent);
                }
                else if (entityTypeElement.Value == ResourceUtils.Crane_BraceBeam_File)
                {
                    createdEntity = _mainVM.BracingManager.GetCreateBraceBeam();
                }
                else if (entityTypeElement.Value == ResourceUtils.Crane_Concrete_File)
                {
                    // A concrete element adds a concrete node directly to the parent's Children,
                    // only when the parent is a concrete entity. It then returns null, so the node
                    // is neither mapped nor passed to the linking pass.
                    var designationElement = itemElement.Element("ConcreteDesignation");

                    if (designationElement != null)
                    {
                        var designation = designationElement.Value;

                        if (XcUtils.IsConcreteEntity(parent))
                        {
                            var concreteEntity = new XcEntity(_mainVM.ActiveDoc);
                            concreteEntity.ImgSource = ResourceUtils.Crane_Concrete_File;
                            concreteEntity.TreeName = designation;
                            concreteEntity.Parent = parent;
                            parent.Children.Add(concreteEntity);
                        }
                    }
                }

                // Saved link Guids are copied onto the created brace-type entity; Guid.Parse
                // throws on text that is not a Guid, and nothing is stored when no entity was
                // created.
                var linkedEntitiesElement = itemElement.Element("LinkedEntityGuids");
                if (linkedEntitiesElement != null)
                {
                    foreach (var guidElement in linkedEntitiesElement.Elements())
                    {
                        Guid guid = Guid.Parse(guidElement.Value);
                        createdEntity?.LinkedEntityGuids.Add(guid);
                    }
                }
            }

            // These types are tested whether or not there is a parent. They do not overlap with
            // the brace types, so at most one branch sets createdEntity.
            if (entityTypeElement.Value == ResourceUtils.Crane_ChainHoist_File)
            {
                createdEntity = new XcEntity(_mainVM.ActiveDoc);

                // Chain hoist and annotation geometry is read from the Geometry element and added
                // to the geometry layer; without that element the entity has no geometry.
                var geometryElement = itemElement.Element("Geometry");
                if (geometryElement != null)
                {
                    var chainDimension = DataReader.ReadChainDimension(geometryElement);
                    createdEntity.Geometry = chainDimension;
                    _mainVM.GetGeometryLayer().Geometry.Add(createdEntity.Geometry);
                }
            }
            else if (entityTypeElement.Value == ResourceUtils.Crane_Annotation_File)
            {
                createdEntity = new XcEntity(_mainVM.ActiveDoc);

                var geometryElement = itemElement.Element("Geometry");
                if (geometryElement != null)
                {
                    var annotation = DataReader.ReadAnnotation(geometryElement);
                    createdEntity.Geometry = annotation;
                    _mainVM.GetGeometryLayer().Geometry.Add(createdEntity.Geometry);
                }
            }
            else if (entityTypeElement.Value == ResourceUtils.Crane_Fence_File)
            {
                createdEntity = new XcEntity(_mainVM.ActiveDoc);
                // A fence entity starts empty and CheckFixFenceData is run on it; ImportData later
                // builds fence geometry through FencingManager.CreateGeometry.
                _mainVM.FencingManager.CheckFixFenceData(createdEntity);
            }
            else if (entityTypeElement.Value == ResourceUtils.Crane_Obj_File)
            {
                // The resource key is the last ObjResourceKey child whose text contains .obj, .mtl
                // or .jpg; it stays empty when none does.
                var path = "";
                var objResourceElement = itemElement.Element("ObjResourceKey");
                if (objResourceElement != null)
                {
                    foreach (var resourceElement in objResourceElement.Elements())
                    {
                        if (resourceElement.Value.Contains(".obj") || resourceElement.Value.Contains(".mtl") || resourceElement.Value.Contains(".jpg"))
                        {
                            path = resourceElement.Value;
                        }
                    }
                }
                // Without a Resources element, or without a resource whose key attribute equals
                // the path, the path is logged for the closing message and nothing is created. An
                // empty path is logged as the Crane_Obj_File name.
                var resourcesElement = rootElement.Element("Resources");
                if (resourcesElement == null)
                {
                    if(string.IsNullOrEmpty(path))
                    {
                        path = ResourceUtils.Crane_Obj_File;
                    }

                    logMessages.Add(path);
                    return null;
                }

                var resource = resourcesElement.Elements().FirstOrDefault(f => f.Attribute("key").Value == path);
                if (resource == null)
                {
                    if(string.IsNullOrEmpty(path))
                    {
                        path = ResourceUtils.Crane_Obj_File;
                    }

                    logMessages.Add(path);
                    return null;
                }

                var fixPath = path.Replace('\\', '/');
                // The matching resource node is loaded into the document before the entity is
                // created.
                DataReader.ReadResourceNode(resource, _mainVM.ActiveDoc);

                createdEntity = new XcEntity(_mainVM.ActiveDoc);
                createdEntity.ImgSource = ResourceUtils.Crane_Obj_File;
                // Named after the file: the key "models\frame.obj" gives the TreeName "frame".
                createdEntity.TreeName = Path.GetFileNameWithoutExtension(path);
            }
            else if (entityTypeElement.Value == ResourceUtils.Crane_File && this.ObjData)
            {
                createdEntity = new XcEntity(_mainVM.ActiveDoc);
            }

            // Unhandled types end here without touching the tree.
            if (createdEntity == null)
            {
                return null;
            }

            if (parent == null)
            {
                tree.Items.Add(createdEntity);
            }
            else
            {
                parent.AddMoveChild(createdEntity);
            }

            return createdEntity;
        }

        /// <summary>
        /// Re-attaches current IFC objects to the load list, using the older document xcDoc. For
        /// each hidden IFC object, the same-named object in the current model is paired with old
        /// objects of the same ObjectType whose origin, or failing that extent centre, lies within
        /// LoadListTolerance; several candidates prompt the user. The chosen old load-list entity
        /// supplies parent, sibling position, note, transform and non-IFC children for the new
        /// entity. Brace links are then remapped and all moves are listed in a result window.
        /// </summary>
        private void ReassociateLoadListData(XcDoc xcDoc)
        {
            var tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.LoadList);
            // Root items visible in the tree; the new parent is looked up among them by tree name.
            List<XcEntity> treeItems = tree.Items.Where(e => e.IsVisibleInTree).ToList();
            // IFC objects hidden in the tree are the ones still waiting to be re-attached.
            List<XcEntity> treeEntities = tree.GetFlatTreeItems(true).Where(e => e.IfcObj != null && !e.IsVisibleInTree).ToList();
            Dictionary<Guid, XcEntity> dictAllEntityModels = new Dictionary<Guid, XcEntity>();

            // Model-tree entities of both documents, keyed by hierarchy path; on duplicate paths
            // the first entity wins.
            Dictionary<string, XcEntity> oldIfcEntityDictionary = SortEntitiesByIFCHierarchyPath(xcDoc.GetTree(eTreeStyle.Model).GetFlatTreeItems(true));
            Dictionary<string, XcEntity> newIfcEntityDictionary = SortEntitiesByIFCHierarchyPath(_mainVM.ActiveDoc.GetTree(eTreeStyle.Model).GetFlatTreeItems(true));
            Dictionary<int, XcEntity> oldIdToEntityDictionary = new Dictionary<int, XcEntity>();
            Dictionary<int, XcEntity> newIdToEntityDictionary = new Dictionary<int, XcEntity>();

            // Old load-list entities by ID, skipping -1. Add throws when two entities share an ID,
            // so IDs must be unique within each tree.
            foreach (XcEntity entity in xcDoc.GetTree(eTreeStyle.LoadList).GetFlatTreeItems(true))
            {
                if (entity.ID != -1)
                {
                    oldIdToEntityDictionary.Add(entity.ID, entity);
                }
            }

            // Maps every current load-list Guid to its entity, where Add also requires unique
            // Guids. The link fixup below uses this map to spot links that point at current
            // load-list objects.
            foreach (XcEntity entity in _mainVM.ActiveDoc.GetTree(eTreeStyle.LoadList).GetFlatTreeItems(true))
            {
                if (entity.Guid != Guid.Empty)
                {
                    dictAllEntityModels.Add(entity.Guid, entity);
                }
                if (entity.ID != -1)
                {
                    newIdToEntityDictionary.Add(entity.ID, entity);
                }
            }

            // movedObjToLoadListMapping pairs each moved new entity with the old entity it copied
            // from. mapFromOldGuidToNewEntity maps the old Guid to the new entity for the link
            // fixup. movedObjToLoadListChoices keeps the chosen row, whose Distance goes into the
            // result list.
            var movedObjToLoadListMapping = new Dictionary<XcEntity, XcEntity>();
            var mapFromOldGuidToNewEntity = new Dictionary<Guid, XcEntity>();
            var movedObjToLoadListChoices = new Dictionary<XcEntity, DataImportLoadListReassociationItem>();

            foreach (XcEntity entity in treeEntities)
            {
                // The path is split at its last ';': for "Site;Model A;Beam 7" the model key is
                // "Site;Model A" and the name is "Beam 7".
                string entityHierarchyName = XcUtils.GetFullHierarchy(entity.IfcObj);
                int indexOfLast = entityHierarchyName.LastIndexOf(';');
                string entityName = entityHierarchyName.Substring(indexOfLast + 1);

                string modelID = entityHierarchyName.Substring(0, indexOfLast);
                // Both documents must contain the parent instance under the same path, or the
                // entity is skipped.
                if (oldIfcEntityDictionary.ContainsKey(modelID) && newIfcEntityDictionary.ContainsKey(modelID))
                {
                    XcEntity oldIfcInstance = oldIfcEntityDictionary[modelID];
                    XcEntity newIfcInstance = newIfcEntityDictionary[modelID];

                    // The first child of the new instance with the same tree name is the
                    // candidate; later children with that name are not considered.
                    var candidate = newIfcInstance.Children.FirstOrDefault(c => c.TreeName == entityName);

                    if(candidate != null)
                    {
                        XcModel entityModel = candidate.Geometry as XcModel;

                        if(entityModel != null)
                        {
                            XcVector3 importedModelCenter = entityModel.GetExtents(true).GetCenterPoint();
                            bool exactMatchVector = true;
                            // First pass: old children of the same ObjectType whose origin lies
                            // within the tolerance of the candidate's origin, with the tolerance
                            // converted from inches to meters.
                            List<XcEntity> possibleMatches = oldIfcInstance.Children.Where(oldChild => {
                                XcModel oldChildModel = oldChild.Geometry as XcModel;

                                return oldChildModel != null && oldChild.ObjectType == candidate.ObjectType && GeomUtils.VectorEquals(oldChildModel.GetOrigin(), entityModel.GetOrigin(), GeomUtils.InchesToMeters((float)LoadListTolerance));
                            }).ToList();

                            if (possibleMatches.Count == 0)
                            {
                                //if origin is not within tolerance then try to locate by extent center
                                possibleMatches = oldIfcInstance.Children.Where(oldChild =>
                                {
                                    XcModel oldChildModel = oldChild.Geometry as XcModel;

                                    return oldChildModel != null && oldChild.ObjectType == candidate.ObjectType && GeomUtils.VectorEquals(oldChildModel.GetExtents(true).GetCenterPoint(), importedModelCenter, GeomUtils.InchesToMeters((float)LoadListTolerance));
                                }).ToList();

                                // Records that distances must be measured between extent centres
                                // rather than origins.
                                exactMatchVector = false;
                            }

                            if (possibleMatches.Count > 0)
                            {
                                // With a single match that match is used directly; with several,
                                // the user picks and the selected row replaces this default.
                                var matchingEntity = possibleMatches[0];
                                // Prompt confirmation for close, but not exact matches
                                if (possibleMatches.Count > 1)
                                {
                                    // The candidate is drawn opaque red in the tool layer while
                                    // the geometry layer and mark numbers are hidden, so only the
                                    // candidate and the grey transparent matches are shown;
                                    // ImportAndReassociate shows them again afterwards.
                                    var candidateGeometry = candidate.Geometry;
                                    candidateGeometry.OverrideDrawColor = XcColor.Red;
                                    candidateGeometry.IsVisible = true;
                                    candidateGeometry.IsTransparent = false;
                                    _mainVM.GetGeometryLayer().IsVisible = false;
                                    _mainVM.MarkNumbersManager.HideAll = true;

                                    // The zoom box covers the candidate and every match.
                                    var candidateExtents = new XcExtents();
                                    candidateExtents.AddExtents(candidateGeometry.GetExtents(true));
                                    possibleMatches.ForEach(m => candidateExtents.AddExtents(m.Geometry.GetExtents(true)));

                                    GetLayer().Clear();
                                    GetLayer().Geometry.Add(candidateGeometry);
                                    GetLayer().IsVisible = true;
                                    _mainVM.ViewManager.ZoomToFit(candidateExtents, new XcQuaternion(-0.46194f, 0.19134f, 0.33141f, 0.8001031f), true, 0.75f, 16);

                                    foreach (var possibleMatch in possibleMatches)
                                    {
                                        GetLayer().Geometry.Add(possibleMatch.Geometry);
                                        possibleMatch.Geometry.IsTransparent = true;
                                        possibleMatch.Geometry.DrawColor = XcColor.Grey;

                                        if (possibleMatch.Geometry is XcModel possibleMatchModel)
                                        {
                                            foreach (var mesh in possibleMatchModel.Meshes)
                                            {
                                                // Each mesh of every match is set to high top-most
                                                // priority.
                                                mesh.TopMostPriority = eTopMostPriority.High;
                                            }
                                        }
                                    }

                                    // Rows are built only for matches whose old load-list entity
                                    // has a parent: the parent's name is shown as the zone and its
                                    // own parent's name as the crane.
                                    var coorespondingEntities = new List<DataImportLoadListReassociationItem>();

                                    var origin = exactMatchVector ? entityModel.GetOrigin() : entityModel.GetExtents(true).GetCenterPoint();
                                    foreach (var match in possibleMatches)
                                    {
                                        // The old model entity's ID is used to find its load-list
                                        // entity, so this relies on both trees of the old document
                                        // sharing IDs; a missing ID throws KeyNotFoundException.
                                        var oldLoadListEntity = oldIdToEntityDictionary[match.ID];
                                        var zoneName = oldLoadListEntity.Parent == null ? "" : oldLoadListEntity.Parent.TreeName;

                                        if (!string.IsNullOrEmpty(zoneName))
                                        {
                                            var craneName = oldLoadListEntity.Parent?.Parent == null ? "" : oldLoadListEntity.Parent.Parent.TreeName;

                                            // Distance is in inches and measured the same way as
                                            // the match: origin to origin, or extent centre to
                                            // extent centre after the fallback. Points 0.0254 m
                                            // apart show 1.
                                            var item = new DataImportLoadListReassociationItem()
                                            {
                                                Entity = match,
                                                Zone = zoneName,
                                                Crane = craneName,
                                                Distance = exactMatchVector ? GeomUtils.MetersToInches((origin - (match.Geometry as XcModel).GetOrigin()).Length) : GeomUtils.MetersToInches((origin - (match.Geometry as XcModel).GetExtents(true).GetCenterPoint()).Length)
                                            };

                                            coorespondingEntities.Add(item);
                                        }
                                    }

                                    // With no zoned match there is nothing to offer, so the
                                    // candidate stays where it is.
                                    if(coorespondingEntities.Count == 0)
                                    {
                                        continue;
                                    }

                                    // Closest match first.
                                    coorespondingEntities = coorespondingEntities.OrderBy(f => f.Distance).ToList();

                                    var resultWindow = new DataImportReassociationWindow();
                                    resultWindow.Owner = ImportDataWindow;
                                    resultWindow.Left = ImportDataWindow.Left;
                                    resultWindow.Top = ImportDataWindow.Top;
                                    resultWindow.Items = coorespondingEntities;
                                    resultWindow.OnSelectedItemChanged += ResultItem_OnSelectedItemChanged;
                                    resultWindow.Header = "Zoom to the appropriate item for " + candidate.TreeName + ". The item in the report window shows details on the loadlist item and the calculated distance from the IFC item to the loadlist item.";
                                    // Modal; the selection handler recolours the candidates while
                                    // it is open.
                                    resultWindow.ShowDialog();

                                    // Colours are reset before the result is checked, so
                                    // cancelling also restores the candidate and the matches.
                                    candidate.IsTransparent = false;
                                    candidate.Geometry.OverrideDrawColor = null;

                                    foreach (var imported in possibleMatches)
                                    {
                                        imported.Geometry.IsTransparent = false;
                                        imported.Geometry.OverrideDrawColor = null;
                                    }

                                    // Anything but an explicit OK leaves the candidate unattached.
                                    if (resultWindow.DialogResult != true)
                                    {
                                        continue;
                                    }

                                    // The selected row's entity replaces the default match, and
                                    // the row is kept for the result list.
                                    matchingEntity = (resultWindow.SelectedItem as DataImportLoadListReassociationItem).Entity;
                                    movedObjToLoadListChoices.Add(candidate, resultWindow.SelectedItem as DataImportLoadListReassociationItem);
                                }
                                else
                                {
                                    // Not really a choice, but we need to keep the log behind
                                    var origin = exactMatchVector ? entityModel.GetOrigin() : entityModel.GetExtents(true).GetCenterPoint();
                                    // A single match gets the same row data without a prompt, and
                                    // is skipped when its old load-list entity has no zone.
                                    var oldLoadListEntity = oldIdToEntityDictionary[possibleMatches[0].ID];
                                    var zoneName = oldLoadListEntity.Parent == null ? "" : oldLoadListEntity.Parent.TreeName;

                                    if (string.IsNullOrEmpty(zoneName))
                                    {
                                        continue;
                                    }

                                    var craneName = oldLoadListEntity.Parent?.Parent == null ? "" : oldLoadListEntity.Parent.Parent.TreeName;

                                    var item = new DataImportLoadListReassociationItem()
                                    {
                                        Entity = possibleMatches[0],
                                        Zone = zoneName,
                                        Crane = craneName,
                                        Distance = exactMatchVector ? GeomUtils.MetersToInches((origin - (possibleMatches[0].Geometry as XcModel).GetOrigin()).Length) : GeomUtils.MetersToInches((origin - (possibleMatches[0].Geometry as XcModel).GetExtents(true).GetCenterPoint()).Length)
                                    };
                                        
                                    movedObjToLoadListChoices.Add(candidate, item);
                                }
                                
                                // Sanity check: make sure the ids exist in both old and new as a possible match
                                if (oldIdToEntityDictionary.ContainsKey(matchingEntity.ID) && newIdToEntityDictionary.ContainsKey(candidate.ID))
                                {
                                    // Now we can use the old entity ids that exist in the new dest objects
                                    Dictionary<XcEntity, DataImportLoadListReassociationItem> sanitizedLoadListChoices = new Dictionary<XcEntity, DataImportLoadListReassociationItem>();

                                    // Every recorded choice is re-keyed through
                                    // newIdToEntityDictionary by ID, so each key becomes the
                                    // current load-list entity with that ID, as the result list
                                    // expects.
                                    foreach (var pair in movedObjToLoadListChoices)
                                    {
                                        sanitizedLoadListChoices.Add(newIdToEntityDictionary[pair.Key.ID], pair.Value);
                                    }

                                    movedObjToLoadListChoices = sanitizedLoadListChoices;

                                    // From here both sides are load-list entities: the old one
                                    // carries the saved position and data, and the new one is the
                                    // node being moved.
                                    matchingEntity = oldIdToEntityDictionary[matchingEntity.ID];
                                    candidate = newIdToEntityDictionary[candidate.ID];

                                    // Only entities whose old parent has the Crane_File image are
                                    // moved. The new parent is the child with the old parent's
                                    // name under the visible root item named like the old parent's
                                    // parent.
                                    if (matchingEntity.Parent != null && matchingEntity.Parent.ImgSource == ResourceUtils.Crane_File)
                                    {
                                        var parentTreeName = matchingEntity.Parent.Parent.TreeName;

                                        // parent nodes are in the base tree, new nodes are in the load list tree, so just re-find the new parent in the load list tree via the tree names
                                        var newCrane = treeItems.FirstOrDefault(e => e.TreeName == parentTreeName);
                                        var newParent = newCrane == null ? null : newCrane.Children.FirstOrDefault(e => e.TreeName == matchingEntity.Parent.TreeName);
                                        // The candidate becomes visible in the tree and leaves the
                                        // root list before it is placed under its new parent.
                                        candidate.IsVisibleInTree = true;
                                        _mainVM.ActiveDoc.GetTree(eTreeStyle.LoadList).Items.Remove(candidate);

                                        // Position search. indexDelta widens step by step, trying
                                        // the sibling that many places before the match, then the
                                        // one after, each looked up by hierarchy path in the new
                                        // model. For old children [A,B,C,D,E] with the match at C
                                        // (index 2): delta 1 tries B then D, delta 2 tries A then
                                        // E, and delta 3 reaches index -1 and inserts at the
                                        // front.
                                        int indexDelta = 1;
                                        while (true)
                                        {
                                            int index = matchingEntity.Parent.Children.IndexOf(matchingEntity);

                                            // The front check comes first, so a match at index 0,
                                            // or a search that runs past the start, inserts at
                                            // position 0.
                                            if (index == 0 || index - indexDelta < 0)
                                            {
                                                // Special case index = 0 for moving to the front of the list
                                                candidate.Parent = newParent;
                                                newParent.Children.Insert(0, candidate);
                                                break;
                                            }
                                            else if (index == matchingEntity.Parent.Children.Count - 1 || index + indexDelta >= matchingEntity.Parent.Children.Count)
                                            {
                                                // Special case index is last or index is second to last(its sibling is last) for moving to the last
                                                newParent.AddMoveChild(candidate);
                                                break;
                                            }

                                            // Now try to figure out where, going backwards first, we can relocate a child within our parent by learning realtive positions by matching siblings. This all needs to work
                                            // since the ids aren't guaranteed to be the same!
                                            string previousChildFullName = XcUtils.GetFullHierarchy(matchingEntity.Parent.Children[index - indexDelta].IfcObj);
                                            // A previous sibling found in the new model places the
                                            // candidate right after that sibling's load-list
                                            // counterpart in the new parent.
                                            if (newIfcEntityDictionary.ContainsKey(previousChildFullName))
                                            {
                                                var matchingNewCurrentSiblingDocChild = newIfcEntityDictionary[previousChildFullName];

                                                int matchingNewCurrentSiblingDocChildID = matchingNewCurrentSiblingDocChild.ID;

                                                if (!newIdToEntityDictionary.ContainsKey(matchingNewCurrentSiblingDocChildID))
                                                {
                                                    // Sanity check
                                                    break;
                                                }

                                                var matchingNewCurrentSiblingDocChildNewEntity = newIdToEntityDictionary[matchingNewCurrentSiblingDocChildID];
                                                int matchingNewCurrentSiblingDocChildIndex = newParent.Children.IndexOf(matchingNewCurrentSiblingDocChildNewEntity);

                                                newParent.Children.Insert(matchingNewCurrentSiblingDocChildIndex + 1, candidate);
                                                candidate.Parent = newParent;

                                                break;
                                            }
                                            else
                                            {
                                                // No previous sibling location found, so try the next sibling to see if it matches
                                                string nextChildFullName = XcUtils.GetFullHierarchy(matchingEntity.Parent.Children[index + indexDelta].IfcObj);
                                                // A next sibling found in the new model places the
                                                // candidate right before that sibling's counterpart.
                                                if (newIfcEntityDictionary.ContainsKey(nextChildFullName))
                                                {
                                                    var matchingNewCurrentSiblingDocChild = newIfcEntityDictionary[nextChildFullName];

                                                    int matchingNewCurrentSiblingDocChildID = matchingNewCurrentSiblingDocChild.ID;

                                                    if (!newIdToEntityDictionary.ContainsKey(matchingNewCurrentSiblingDocChildID))
                                                    {
                                                        // Sanity check
                                                        break;
                                                    }

                                                    var matchingNewCurrentSiblingDocChildNewEntity = newIdToEntityDictionary[newIfcEntityDictionary[nextChildFullName].ID];
                                                    int matchingNewCurrentSiblingDocChildIndex = newParent.Children.IndexOf(matchingNewCurrentSiblingDocChildNewEntity);

                                                    newParent.Children.Insert(matchingNewCurrentSiblingDocChildIndex, candidate);
                                                    candidate.Parent = newParent;

                                                    break;
                                                }
                                            }

                                            // We couldn't determine where to insert based on sibling positions, so try siblings further forwards and backwards
                                            indexDelta++;
                                        }

                                        // Note, critical flag and transform are copied from the
                                        // old load-list entity.
                                        candidate.Note = matchingEntity.Note;
                                        candidate.IsNoteCritical = matchingEntity.IsNoteCritical;
                                        candidate.Transform = matchingEntity.Transform;
                                        movedObjToLoadListMapping.Add(candidate, matchingEntity);

                                        // Map so we can fixup guids of links after
                                        mapFromOldGuidToNewEntity.Add(matchingEntity.Guid, candidate);

                                        var createdBraces = new List<XcEntity>();

                                        // Move stuff that's not zones or visible objs
                                        foreach (var child in matchingEntity.Children)
                                        {
                                            // Skip zones or visible objs, we don't need to clone these cause the we've already got them from the ifc
                                            if (child.ImgSource != ResourceUtils.Crane_File && child.IfcObj == null)
                                            {
                                                // Children that are neither Crane_File nodes nor IFC
                                                // objects are cloned into the current document and
                                                // attached to the candidate.
                                                var childClone = child.Clone(_mainVM.ActiveDoc);

                                                candidate.AddMoveChild(childClone);

                                                var imgSource = child.ImgSource;

                                                // Brace-type clones, judged by the original child's
                                                // image, are collected for a single
                                                // CreateBraceModels call; other clones with geometry
                                                // are added to the geometry layer directly.
                                                if (imgSource == ResourceUtils.Crane_Add_File || imgSource == ResourceUtils.Crane_I_Beam_File || imgSource == ResourceUtils.Crane_Angle_File || imgSource == ResourceUtils.Crane_Brace_File || imgSource == ResourceUtils.Crane_Strap_File)
                                                {
                                                    createdBraces.Add(candidate.Children.Last());
                                                }
                                                else if (childClone.Geometry != null && childClone.IfcObj == null)
                                                {
                                                    _mainVM.GetGeometryLayer().Geometry.Add(childClone.Geometry);
                                                }
                                            }
                                        }

                                        _mainVM.BracingManager.CreateBraceModels(createdBraces);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Link fixup for every brace in the load list, slot by slot. Links to current
            // load-list objects hidden in the tree are cleared. Links to a re-attached old entity
            // are pointed at its new entity. Any other link that still holds an entity is looked
            // up by hierarchy path in the new model, or cleared when it is not found.
            foreach (var entity in _mainVM.ActiveDoc.GetTree(eTreeStyle.LoadList).GetFlatTreeItems(false).Where(BracingManager.IsBrace))
            {
                for (int i = 0; i < entity.LinkedEntityGuids.Count; i++)
                {
                    var linkedGuid = entity.LinkedEntityGuids[i];
                    if (linkedGuid != Guid.Empty)
                    {
                        // If linked guid refers to a reassociatable object, remap the guid
                        if (dictAllEntityModels.ContainsKey(linkedGuid) && !dictAllEntityModels[linkedGuid].IsVisibleInTree)
                        {
                            // After the slot is cleared, i-- makes the loop visit the same slot
                            // again; it now holds Guid.Empty and is skipped.
                            entity.LinkedEntities[i] = null;
                            entity.LinkedEntityGuids[i] = Guid.Empty;
                            i--;
                        }
                        else if (mapFromOldGuidToNewEntity.ContainsKey(linkedGuid))
                        {
                            entity.LinkedEntities[i] = mapFromOldGuidToNewEntity[linkedGuid];
                            entity.LinkedEntityGuids[i] = entity.LinkedEntities[i].Guid;
                        }
                        else if (!mapFromOldGuidToNewEntity.ContainsKey(linkedGuid) && !dictAllEntityModels.ContainsKey(linkedGuid) && entity.LinkedEntities[i] != null)
                        {
                            //our linked entities have become broken, try to locate by ifc name and mark any we cant locate as deactivated
                            string linkedObjFullName = XcUtils.GetFullHierarchy(entity.LinkedEntities[i].IfcObj);

                            if (newIfcEntityDictionary.ContainsKey(linkedObjFullName))
                            {
                                // The new model entity's ID leads to the load-list entity with
                                // that ID, and that entity's Guid is stored in the slot.
                                entity.LinkedEntities[i] = newIdToEntityDictionary[newIfcEntityDictionary[linkedObjFullName].ID];
                                entity.LinkedEntityGuids[i] = entity.LinkedEntities[i].Guid;
                            }
                            else
                            {
                                entity.LinkedEntities[i] = null;
                                entity.LinkedEntityGuids[i] = Guid.Empty;
                            }
                        }
                    }
                }
            }

            // Make the model only transparent...we know our candidates
            var layers = _mainVM.GetGeometryLayer();
            // The whole geometry layer goes transparent while the result window is open, and the
            // selection handler makes only the chosen pair opaque; the layer is made opaque again
            // at the end.
            foreach (var geom in layers.Geometry)
            {
                geom.IsTransparent = true;
            }

            var dataImportResultItems = new List<DataImportResultItem>();
            // Each row pairs a moved entity with the old entity it copied and the Distance of its
            // chosen row; the lookup needs every mapped key to be a key of the re-keyed choices.
            movedObjToLoadListMapping.ForEach(item => dataImportResultItems.Add(new DataImportResultItem() { CurrentEntity = item.Key, ImportedEntity = item.Value, Distance = movedObjToLoadListChoices[item.Key].Distance }));

            _mainVM.ViewManager.ShowImages = false;
            // Under unit testing the result window is not shown, so the pass finishes without user
            // input.
            if (!_mainVM.IsUnitTesting)
            {
                var resultWindow = new DataImportReassociationWindow()
                {
                    Header = "The following reattachments were made. Click on any row to see details in the 3D View.",
                    Items = dataImportResultItems,
                    Owner = ImportDataWindow,
                    Top = ImportDataWindow.Top,
                    Left = ImportDataWindow.Left
                };
                resultWindow.OnSelectedItemChanged += ResultItem_OnSelectedItemChanged;
                resultWindow.ShowDialog();

                // Undoes the colours of the last selected row once the window closes.
                if (currentResultItem != null)
                {
                    currentResultItem.CurrentEntity.Geometry.IsTransparent = true;
                    currentResultItem.ImportedEntity.Geometry.IsTransparent = true;
                    currentResultItem.CurrentEntity.Geometry.OverrideDrawColor = null;
                    currentResultItem.ImportedEntity.Geometry.OverrideDrawColor = null;
                }
            }

            var geomLayer = _mainVM.GetGeometryLayer();
            // All geometry is left opaque whatever its state before the pass; the level pass saves
            // and restores transparency instead.
            foreach (var geom in geomLayer.Geometry)
            {
                geom.IsTransparent = false;
            }
        }

        /// <summary>
        /// Uses the same matching, prompting and positioning as ReassociateLoadListData, applied to
        /// the pour tree and levels. Prompt rows are built for every match, with the old parent's
        /// name as the level. Only entities whose old parent has the Level_File image are moved,
        /// under the visible root item with the same name. No children are cloned and no links are
        /// remapped, and transparency is saved before the result window and restored after it.
        /// </summary>
        private void ReassociateLevelData(XcDoc xcDoc)
        {
            var tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.Pour);
            List<XcEntity> treeItems = tree.Items.Where(c => c.IsVisibleInTree).ToList();
            // IFC objects hidden in the pour tree are the ones still waiting for a level.
            List<XcEntity> treeEntities = tree.GetFlatTreeItems(true).Where(c => c.IfcObj != null && !c.IsVisibleInTree).ToList();
            Dictionary<Guid, XcEntity> dictAllEntityModels = new Dictionary<Guid, XcEntity>();

            Dictionary<string, XcEntity> oldIfcEntityDictionary = SortEntitiesByIFCHierarchyPath(xcDoc.GetTree(eTreeStyle.Model).GetFlatTreeItems(true));
            Dictionary<string, XcEntity> newIfcEntityDictionary = SortEntitiesByIFCHierarchyPath(_mainVM.ActiveDoc.GetTree(eTreeStyle.Model).GetFlatTreeItems(true));
            Dictionary<int, XcEntity> oldIdToEntityDictionary = new Dictionary<int, XcEntity>();
            Dictionary<int, XcEntity> newIdToEntityDictionary = new Dictionary<int, XcEntity>();

            // Old pour-tree entities by ID; IDs other than -1 must be unique.
            foreach (XcEntity entity in xcDoc.GetTree(eTreeStyle.Pour).GetFlatTreeItems(true))
            {
                if (entity.ID != -1)
                {
                    oldIdToEntityDictionary.Add(entity.ID, entity);
                }
            }

            foreach (XcEntity entity in _mainVM.ActiveDoc.GetTree(eTreeStyle.Pour).GetFlatTreeItems(true))
            {
                if (entity.Guid != Guid.Empty)
                {
                    dictAllEntityModels.Add(entity.Guid, entity);
                }
                if (entity.ID != -1)
                {
                    newIdToEntityDictionary.Add(entity.ID, entity);
                }
            }

            var movedObjToLoadListMapping = new Dictionary<XcEntity, XcEntity>();
            var mapFromOldGuidToNewEntity = new Dictionary<Guid, XcEntity>();
            var movedObjToLoadListChoices = new Dictionary<XcEntity, DataImportLevelsReassociationItem>();

            foreach (XcEntity entity in treeEntities)
            {
                string entityHierarchyName = XcUtils.GetFullHierarchy(entity.IfcObj);
                int indexOfLast = entityHierarchyName.LastIndexOf(';');

                // The hierarchy path is split at its last ';' exactly as in the load-list pass.
                string modelID = entityHierarchyName.Substring(0, indexOfLast);
                string entityName = entityHierarchyName.Substring(indexOfLast + 1);
                if (oldIfcEntityDictionary.ContainsKey(modelID) && newIfcEntityDictionary.ContainsKey(modelID))
                {
                    XcEntity oldIfcInstance = oldIfcEntityDictionary[modelID];
                    XcEntity newIfcInstance = newIfcEntityDictionary[modelID];

                    var candidate = newIfcInstance.Children.FirstOrDefault(c => c.TreeName == entityName);

                    if (candidate != null)
                    {
                        XcModel entityModel = candidate.Geometry as XcModel;

                        if (entityModel != null)
                        {
                            XcVector3 importedModelCenter = entityModel.GetExtents(true).GetCenterPoint();
                            bool exactMatchVector = true;
                            List<XcEntity> possibleMatches = oldIfcInstance.Children.Where(oldChild => {
                                XcModel oldChildModel = oldChild.Geometry as XcModel;

                                // Uses LoadListTolerance as well; levels have no tolerance of
                                // their own.
                                return oldChildModel != null && oldChild.ObjectType == candidate.ObjectType && GeomUtils.VectorEquals(oldChildModel.GetOrigin(), entityModel.GetOrigin(), GeomUtils.InchesToMeters((float)LoadListTolerance));
                            }).ToList();

                            if (possibleMatches.Count == 0)
                            {
                                //if origin is not within tolerance then try to locate by extent center
                                possibleMatches = oldIfcInstance.Children.Where(oldChild =>
                                {
                                    XcModel oldChildModel = oldChild.Geometry as XcModel;

                                    return oldChildModel != null && oldChild.ObjectType == candidate.ObjectType && GeomUtils.VectorEquals(oldChildModel.GetExtents(true).GetCenterPoint(), importedModelCenter, GeomUtils.InchesToMeters((float)LoadListTolerance));
                                }).ToList();

                                exactMatchVector = false;
                            }

                            if (possibleMatches.Count > 0)
                            {
                                var matchingEntity = possibleMatches[0];
                                // Prompt confirmation for close, but not exact matches
                                if (possibleMatches.Count > 1)
                                {
                                    var candidateGeometry = candidate.Geometry;
                                    candidateGeometry.OverrideDrawColor = XcColor.Red;
                                    candidateGeometry.IsVisible = true;
                                    candidateGeometry.IsTransparent = false;
                                    _mainVM.GetGeometryLayer().IsVisible = false;
                                    _mainVM.MarkNumbersManager.HideAll = true;

                                    var candidateExtents = new XcExtents();
                                    candidateExtents.AddExtents(candidateGeometry.GetExtents(true));
                                    possibleMatches.ForEach(m => candidateExtents.AddExtents(m.Geometry.GetExtents(true)));

                                    GetLayer().Clear();
                                    GetLayer().Geometry.Add(candidateGeometry);
                                    GetLayer().IsVisible = true;
                                    _mainVM.ViewManager.ZoomToFit(candidateExtents, new XcQuaternion(-0.46194f, 0.19134f, 0.33141f, 0.8001031f), true, 0.75f, 16);

                                    foreach (var possibleMatch in possibleMatches)
                                    {
                                        GetLayer().Geometry.Add(possibleMatch.Geometry);
                                        possibleMatch.Geometry.IsTransparent = true;
                                        possibleMatch.Geometry.DrawColor = XcColor.Grey;

                                        if (possibleMatch.Geometry is XcModel possibleMatchModel)
                                        {
                                            foreach (var mesh in possibleMatchModel.Meshes)
                                            {
                                                mesh.TopMostPriority = eTopMostPriority.High;
                                            }
                                        }
                                    }

                                    var coorespondingEntities = new List<DataImportLevelsReassociationItem>();

                                    var origin = exactMatchVector ? entityModel.GetOrigin() : entityModel.GetExtents(true).GetCenterPoint();
                                    foreach (var match in possibleMatches)
                                    {
                                        // Every match produces a row here, even when its old
                                        // entity has no parent and the level name is empty.
                                        var oldLoadListEntity = oldIdToEntityDictionary[match.ID];
                                        var equipmentEntityName = oldLoadListEntity.Parent == null ? "" : oldLoadListEntity.Parent.TreeName;
                                        var item = new DataImportLevelsReassociationItem()
                                        {
                                            Entity = match,
                                            Level = equipmentEntityName,
                                            Distance = exactMatchVector ? GeomUtils.MetersToInches((origin - (match.Geometry as XcModel).GetOrigin()).Length) : GeomUtils.MetersToInches((origin - (match.Geometry as XcModel).GetExtents(true).GetCenterPoint()).Length)
                                        };

                                        coorespondingEntities.Add(item);
                                    }

                                    if (coorespondingEntities.Count == 0)
                                    {
                                        continue;
                                    }

                                    coorespondingEntities = coorespondingEntities.OrderBy(f => f.Distance).ToList();

                                    var resultWindow = new DataImportReassociationWindow();
                                    resultWindow.Owner = ImportDataWindow;
                                    resultWindow.Left = ImportDataWindow.Left;
                                    resultWindow.Top = ImportDataWindow.Top;
                                    resultWindow.Items = coorespondingEntities;
                                    resultWindow.OnSelectedItemChanged += ResultItem_OnSelectedItemChanged;
                                    // Modal; closing it without an explicit OK leaves the
                                    // candidate where it is.
                                    resultWindow.Header = "Double-Click on the appropriate Level for " + candidate.TreeName + ". The Level shown in the report window is the Level of the imported model item.";
                                    resultWindow.ShowDialog();

                                    candidate.IsTransparent = false;
                                    candidate.Geometry.OverrideDrawColor = null;

                                    foreach (var imported in possibleMatches)
                                    {
                                        imported.Geometry.IsTransparent = false;
                                        imported.Geometry.OverrideDrawColor = null;
                                    }

                                    if (resultWindow.DialogResult != true)
                                    {
                                        continue;
                                    }

                                    matchingEntity = (resultWindow.SelectedItem as DataImportLevelsReassociationItem).Entity;
                                    movedObjToLoadListChoices.Add(candidate, resultWindow.SelectedItem as DataImportLevelsReassociationItem);
                                }
                                else
                                {
                                    // Not really a choice, but we need to keep the log behind
                                    var origin = exactMatchVector ? entityModel.GetOrigin() : entityModel.GetExtents(true).GetCenterPoint();
                                    var oldLoadListEntity = oldIdToEntityDictionary[possibleMatches[0].ID];
                                    var equipmentEntityName = oldLoadListEntity.Parent == null ? "" : oldLoadListEntity.Parent.TreeName;

                                    // Without a prompt, a match whose old entity has no parent is
                                    // skipped.
                                    if (string.IsNullOrEmpty(equipmentEntityName))
                                    {
                                        continue;
                                    }

                                    var item = new DataImportLevelsReassociationItem()
                                    {
                                        Entity = possibleMatches[0],
                                        Level = equipmentEntityName,
                                        Distance = exactMatchVector ? GeomUtils.MetersToInches((origin - (possibleMatches[0].Geometry as XcModel).GetOrigin()).Length) : GeomUtils.MetersToInches((origin - (possibleMatches[0].Geometry as XcModel).GetExtents(true).GetCenterPoint()).Length)
                                    };

                                    movedObjToLoadListChoices.Add(candidate, item);
                                }

                                // Sanity check: make sure the ids exist in both old and new as a possible match
                                if (oldIdToEntityDictionary.ContainsKey(matchingEntity.ID) && newIdToEntityDictionary.ContainsKey(candidate.ID))
                                {
                                    // Now we can use the old entity ids that exist in the new dest objects
                                    Dictionary<XcEntity, DataImportLevelsReassociationItem> sanitizedLoadListChoices = new Dictionary<XcEntity, DataImportLevelsReassociationItem>();

                                    foreach (var pair in movedObjToLoadListChoices)
                                    {
                                        sanitizedLoadListChoices.Add(newIdToEntityDictionary[pair.Key.ID], pair.Value);
                                    }

                                    movedObjToLoadListChoices = sanitizedLoadListChoices;

                                    matchingEntity = oldIdToEntityDictionary[matchingEntity.ID];
                                    candidate = newIdToEntityDictionary[candidate.ID];

                                    // The new level is looked up by the old level's name among the
                                    // root items visible in the pour tree.
                                    if (matchingEntity.Parent != null && matchingEntity.Parent.ImgSource == ResourceUtils.Level_File)
                                    {
                                        var parentTreeName = matchingEntity.Parent.TreeName;

                                        // parent nodes are in the base tree, new nodes are in the level tree, so just re-find the new parent in the level tree via the tree name
                                        var newParent = treeItems.FirstOrDefault(e => e.TreeName == parentTreeName);
                                        candidate.IsVisibleInTree = true;
                                        _mainVM.ActiveDoc.GetTree(eTreeStyle.Pour).Items.Remove(candidate);

                                        int indexDelta = 1;
                                        // Same widening sibling search as in
                                        // ReassociateLoadListData.
                                        while (true)
                                        {
                                            int index = matchingEntity.Parent.Children.IndexOf(matchingEntity);

                                            if (index == 0 || index - indexDelta < 0)
                                            {
                                                // Special case index = 0 for moving to the front of the list
                                                candidate.Parent = newParent;
                                                newParent.Children.Insert(0, candidate);
                                                break;
                                            }
                                            else if (index == matchingEntity.Parent.Children.Count - 1 || index + indexDelta >= matchingEntity.Parent.Children.Count)
                                            {
                                                // Special case index is last or index is second to last(its sibling is last) for moving to the last
                                                newParent.AddMoveChild(candidate);
                                                break;
                                            }

                                            // Now try to figure out where, going backwards first, we can relocate a child within our parent by learning realtive positions by matching siblings. This all needs to work
                                            // since the ids aren't guaranteed to be the same!
                                            string previousChildFullName = XcUtils.GetFullHierarchy(matchingEntity.Parent.Children[index - indexDelta].IfcObj);
                                            if (newIfcEntityDictionary.ContainsKey(previousChildFullName))
                                            {
                                                var matchingNewCurrentSiblingDocChildNewEntity = newIdToEntityDictionary[newIfcEntityDictionary[previousChildFullName].ID];
                                                int matchingNewCurrentSiblingDocChildIndex = newParent.Children.IndexOf(matchingNewCurrentSiblingDocChildNewEntity);

                                                newParent.Children.Insert(matchingNewCurrentSiblingDocChildIndex + 1, candidate);
                                                candidate.Parent = newParent;

                                                break;
                                            }
                                            else
                                            {
                                                // No previous sibling location found, so try the next sibling to see if it matches
                                                string nextChildFullName = XcUtils.GetFullHierarchy(matchingEntity.Parent.Children[index + indexDelta].IfcObj);
                                                if (newIfcEntityDictionary.ContainsKey(nextChildFullName))
                                                {
                                                    var matchingNewCurrentSiblingDocChildNewEntity = newIdToEntityDictionary[newIfcEntityDictionary[nextChildFullName].ID];
                                                    int matchingNewCurrentSiblingDocChildIndex = newParent.Children.IndexOf(matchingNewCurrentSiblingDocChildNewEntity);

                                                    newParent.Children.Insert(matchingNewCurrentSiblingDocChildIndex, candidate);
                                                    candidate.Parent = newParent;

                                                    break;
                                                }
                                            }

                                            // We couldn't determine where to insert based on sibling positions, so try siblings further forwards and backwards
                                            indexDelta++;
                                        }

                                        // Note, critical flag and transform are copied from the
                                        // old pour-tree entity.
                                        candidate.Note = matchingEntity.Note;
                                        candidate.IsNoteCritical = matchingEntity.IsNoteCritical;
                                        candidate.Transform = matchingEntity.Transform;
                                        movedObjToLoadListMapping.Add(candidate, matchingEntity);

                                        // Map so we can fixup guids of links after
                                        mapFromOldGuidToNewEntity.Add(matchingEntity.Guid, candidate);

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Current transparency is saved before the whole layer is made transparent, and
            // RestoreTransparencies puts it back after the result window.
            _mainVM.StateManager.SaveTransparencies();

            // Make the model only transparent...we know our candidates
            var layers = _mainVM.GetGeometryLayer();
            foreach (var geom in layers.Geometry)
            {
                geom.IsTransparent = true;
            }

            var dataImportResultItems = new List<DataImportResultItem>();
            // One result row for each moved entity, with the Distance of its chosen row.
            movedObjToLoadListMapping.ForEach(item => dataImportResultItems.Add(new DataImportResultItem() { CurrentEntity = item.Key, ImportedEntity = item.Value, Distance = movedObjToLoadListChoices[item.Key].Distance }));

            _mainVM.ViewManager.ShowImages = false;
            // Under unit testing the result window is not shown.
            if (!_mainVM.IsUnitTesting)
            {
                var resultWindow = new DataImportReassociationWindow()
                {
                    Header = "The following reattachments were made. Click on any row to see details in the 3D View.",
                    Items = dataImportResultItems,
                    Owner = ImportDataWindow,
                    Top = ImportDataWindow.Top,
                    Left = ImportDataWindow.Left
                };
                resultWindow.OnSelectedItemChanged += ResultItem_OnSelectedItemChanged;
                resultWindow.ShowDialog();

                if (currentResultItem != null)
                {
                    currentResultItem.CurrentEntity.Geometry.IsTransparent = true;
                    currentResultItem.ImportedEntity.Geometry.IsTransparent = true;
                    currentResultItem.CurrentEntity.Geometry.OverrideDrawColor = null;
                    currentResultItem.ImportedEntity.Geometry.OverrideDrawColor = null;
                }
            }

            _mainVM.StateManager.RestoreTransparencies();
        }


    }
}
