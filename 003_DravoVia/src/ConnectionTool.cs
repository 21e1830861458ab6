/*
 * Runs a connection browser over the active model. OnStart saves the show states, makes models and
 * concrete see-through, opens a ConnectionWindow and builds the connection table on a background
 * task through LoadTable, UpdateTable and UpdateItems. Picking a row sets SelectedItem, which runs
 * Highlight. Highlight selects that connection's plates, changes what is visible and see-through,
 * and draws red circles on this tool's layer. EmbedPDF maps PDF file names in a chosen folder to
 * connection numbers and stores the bytes as "ConnectionPDF_" resources on the document, which
 * OpenPDF writes to a temp file and opens. OnClose undoes the view changes and restores the saved
 * show states.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public class ConnectionTool : ToolBase
    {
        /// <summary>
        /// Created and shown in OnStart and closed in OnClose; it stays null until the tool has
        /// started once.
        /// </summary>
        private ConnectionWindow? _connectionWindow;
        private double _progress = 0.0;
        private double _maxProgress = 1.0;
        private string _progressString = "";
        /// <summary>
        /// Backs Loaded and decides the progress bar, data and excluded-plates visibilities.
        /// </summary>
        private bool _loaded = false;
        private bool _isProgressIndeterminate = false;
        private int _totalPlates = 0;
        private int _evaluatedPlates = 0;
        private XcPlateConnection? _selectedItem;
        private bool _showOnlySelectedConnectionPieces = false;
        private bool _zoomInToIndividual = false;
        /// <summary>
        /// Rebuilt from scratch on every UpdateItems call, so it holds only the latest table.
        /// </summary>
        public DataTable? _dataTable;
        public DataView? _dataView;
        private Command? _embedPDFCommand;
        private Command? _openPDFCommand;

        public Command? EmbedPDFCommand { get => _embedPDFCommand; set => _embedPDFCommand = value; }
        public Command? OpenPDFCommand { get => _openPDFCommand; set => _openPDFCommand = value; }

        /// <summary>
        /// Number of rows added to the table by the last UpdateItems run.
        /// </summary>
        private int _connections = 0;
        public int Connections { get => _connections; set => _connections = value; }

        public ConnectionTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.DETAILING,
          eDocType.MODEL_VIEW, eTreeStyle.TABBED, "Connections Browser", eCommandLocation.MANAGE_RIBBON_MENU,
          eCyteRelRequirements.NONE)
        {

            // The second argument is the descriptive text attached to the command.
            EmbedPDFCommand = Command.CreateNew(EmbedPDF, "This function will read a directory of renamed PDF files (to match the connection number)"
                + " and save those to the DravoVia model for easier connection review and quality control simplicity");
            OpenPDFCommand = Command.CreateNew(OpenPDF, "Opens the PDF associated with the selected connection");

            // Change the draw order used by this layer to render on top of the model
            GetLayer().IsDepthBufferEnabled = false;
            // The red circles drawn in Highlight go on this layer, so they stay visible through
            // the model.
            GetLayer().Order += 1;
        }

        /// <summary>
        /// Order matters here: the show states are saved before any visibility change, so that
        /// OnClose can restore them. The window is shown before the table loads, so it can bind to
        /// the progress properties while the load runs on a thread-pool task.
        /// </summary>
        protected async override void OnStart()
        {
            XcDoc? activeDoc = _mainVM.ActiveDoc;
            XcTree? tree = activeDoc?.ActiveTree;
            // With no model tree the tool turns itself off before anything in the view is changed.
            if (tree == null || tree.Items == null || tree.Items.Count <= 0)
            {
                _mainVM.DisplayMessage("No model available! Please open a project and a model...");
                IsActive = false;
                return;
            }
            _mainVM.StateManager.SaveShowStates();

            _mainVM.ViewManager.ShowImages = false;
            _mainVM.ViewManager.ShowToSelectedItem = false;
            _mainVM.ViewManager.ShowAll();
            _mainVM.ViewManager.LevelOfDetailOverride = eLevelOfDetail.LOW;
            _mainVM.ViewManager.UseLevelOfDetailOverride = true;
            _mainVM.MarkNumbersManager.HideAll = true;
            // Entities with the model icon are made see-through here and made solid again in
            // OnClose.
            foreach (XcEntity model in tree.GetFlatTreeItems(true).Where(a => a.ImgSource == "ImageModel.png"))
            {
                model.IsTransparent = true;
            }

            if (activeDoc != null)
            {
                XcUtils.SetAllConcreteTransparency(activeDoc, true);
                XcUtils.SetAllConcreteHitTesting(activeDoc, false);
            }
            _connectionWindow = new ConnectionWindow(this, _mainVM.ConnectionManager);
            _connectionWindow.Owner = Application.Current.MainWindow;
            _mainVM.SnapWindowLocation(_connectionWindow);
            _connectionWindow.Show();
            _mainVM.ViewManager.ViewIsometric();
            // LoadTable runs off the UI thread. The entity visibility changes and property-change
            // notices in UpdateItems are therefore raised from that task.
            await Task.Factory.StartNew(LoadTable);
        }

        /// <summary>
        /// Reverses the changes made in OnStart. The ribbon is re-enabled first because Loaded =
        /// false turns it off, and closing during a load would otherwise leave it off. If there is
        /// no document, only the window and the ribbon are handled.
        /// </summary>
        protected override void OnClose()
        {
            if (_connectionWindow != null)
                _connectionWindow.Close();
            _mainVM.IsRibbonEnabled = true;
            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;
            XcUtils.SetAllConcreteTransparency(doc, false);
            XcUtils.SetAllConcreteHitTesting(doc, true);
            _mainVM.MarkNumbersManager.HideAll = false;
            _mainVM.ViewManager.UseLevelOfDetailOverride = false;
            foreach (XcEntity model in doc.ActiveTree.GetFlatTreeItems(true).Where(a => a.ImgSource == "ImageModel.png"))
            {
                model.IsTransparent = false;
            }
            _mainVM.ViewManager.ShowToSelectedItem = true;
            // Runs after the individual resets, so the saved per-item show states have the final
            // say.
            _mainVM.StateManager.RestoreShowStates();
            ClearAll();
            doc.ShowAll();
            doc.DeselectAll();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Writes the backing field, not SelectedItem, so no change notice is raised and Highlight
        /// does not run. Clearing the layer removes any red circles.
        /// </summary>
        private void ClearAll()
        {
            _selectedItem = null;
            GetLayer().Clear();
        }

        /// <summary>
        /// Setting Loaded to false first shows the progress bar and turns off the ribbon until
        /// UpdateItems sets Loaded back to true.
        /// </summary>
        public DataTable? UpdateTable()
        {
            Loaded = false;

            ClearAll();
            return UpdateItems();
        }

        /// <summary>
        /// When there is no tree, it returns null and leaves Loaded false. In that case the
        /// progress bar stays up and the ribbon stays off.
        /// </summary>
        private DataTable? UpdateItems()
        {
            _connections = 0;
            IsProgressIndeterminate = true;
            Loaded = false;
            XcTree? tree = _mainVM.ActiveDoc?.ActiveTree;
            if (tree?.Items == null || tree.Items.Count <= 0)
                return null;

            ProgressString = "Identifying connection pieces...";

            ObservableCollection<ObjTypeItem> objTypeItems = _mainVM.ViewManager.ObjectTypes;
            HashSet<XcEntity> mainMaterial = new();
            HashSet<XcEntity> connectionMaterial = new();
            HashSet<string> visibleConnections = new();
            // Splits the entities by object type. Visible types are shown and their concrete-icon
            // descendants counted as main material. Hidden types are hidden and their connection
            // descendants collected, and the numbers of those connections are gathered for
            // filtering out of the table below.
            foreach (ObjTypeItem objType in objTypeItems)
            {
                if (objType.IsVisible)
                {
                    foreach (XcEntity ent in objType.Entities)
                    {
                        ent.IsVisible = true;
                        foreach (XcEntity child in ent.GetAllChildren().Where(a => a.ImgSource == "ImageConcrete.png"))
                        {
                            mainMaterial.Add(child);
                        }
                    }
                }
                else
                {
                    foreach (XcEntity ent in objType.Entities)
                    {
                        ent.IsVisible = false;
                        foreach (XcEntity child in ent.GetAllChildren().Where(IsConnection))
                        {
                            connectionMaterial.Add(child);
                            // A name with braces gives the text between the first "{" and the next
                            // "}". For example, "Plate {12A} top" becomes "12A". A name without
                            // braces is used whole after trimming.
                            if (child.Name.Contains("{") && child.Name.Contains("}"))
                                visibleConnections.Add(child.Name.Split('{')[1].Split('}')[0].Trim());
                            else
                                visibleConnections.Add(child.Name.Trim());
                        }
                    }
                }
            }
            // ExcludedPlates then equals the number of connection pieces. For example, 40 concrete
            // children and 6 connection pieces give Total 46, Evaluated 40 and Excluded 6.
            TotalPlates = mainMaterial.Count + connectionMaterial.Count;
            EvaluatedPlates = mainMaterial.Count;

            ProgressString = "Parsing connection details...";
            IsProgressIndeterminate = true;
            _selectedItem = null;
            FirePropertyChanged("DataVisibility");
            FirePropertyChanged("ProgressBarVisibility");
            FirePropertyChanged("ExcludedPlatesVisibility");
            // Zone columns are added on demand as untyped (string) columns. Rows created before a
            // zone column existed hold DBNull in that column.
            _dataTable = new DataTable();
            _dataTable.Columns.Add("Connection Number");
            _dataTable.Columns.Add("Connection Name");
            _dataTable.Columns.Add("Embedded PDF", typeof(bool));
            _dataTable.Columns.Add("# of Qty");
            foreach (XcPlateConnection connection in _mainVM.ConnectionManager.ConnectionsByNumber.Values)
            {
                // A connection gets a row only if its number was not collected from a hidden
                // object type.
                if (!visibleConnections.Contains(connection.ConnectionNumber))
                {
                    // When no settings entry is found, the Connection Name cell stays DBNull.
                    EBOMSettingsConnection? conInfo = _mainVM.Settings.EBOMSettings.FindConnection(connection.ConnectionNumber, _mainVM.ActiveDoc.GetProjectNumber());
                    DataRow newRow = _dataTable.Rows.Add();
                    newRow["Connection Number"] = connection.ConnectionNumber;
                    if (conInfo != null)
                        newRow["Connection Name"] = conInfo.Name;
                    newRow["Embedded PDF"] = connection.EmbeddedPDF;
                    newRow["# of Qty"] = connection.ConnectionCount;
                    foreach (KeyValuePair<string, int> zoneCounts in connection.ZoneCounts)
                    {
                        if (!_dataTable.Columns.Contains(zoneCounts.Key))
                            _dataTable.Columns.Add(zoneCounts.Key);
                        newRow[zoneCounts.Key] = zoneCounts.Value;
                    }
                    // Counts only the connections that got a row.
                    ++_connections;
                }
            }
            Loaded = true;
            _mainVM.Refresh();
            // Assigning through the property raises the DataView change notice for the window.
            DataView = _dataTable?.DefaultView;
            return _dataTable;
        }

        public DataView? DataView
        {
            get => _dataView;
            set
            {
                _dataView = value;
                FirePropertyChanged("DataView");
            }
        }

        /// <summary>
        /// "KEY PLAN" is rejected in any letter case. A null name skips that check and falls
        /// through to the icon test.
        /// </summary>
        public static bool IsConnection(XcEntity ent)
        {
            if (ent.Name?.ToUpper() == "KEY PLAN") // Special Case
                return false;
            return ent.ImgSource == "ImageComponent.png" || ent.ImgSource == "Image3DPieces.png";
        }

        public double Progress { get => _progress; set { _progress = value; FirePropertyChanged("Progress"); } }
        public double MaxProgress { get => _maxProgress; set { _maxProgress = value; FirePropertyChanged("MaxProgress"); } }
        public string ProgressString
        {
            get => _progressString;
            set
            {
                _progressString = value;
                FirePropertyChanged("ProgressString");
            }
        }

        /// <summary>
        /// Every assignment, true or false, resets ProgressString to "Done" and the progress to 0
        /// of 1. For this reason UpdateItems sets its own progress text after setting Loaded. The
        /// ribbon's enabled state follows this value.
        /// </summary>
        public bool Loaded
        {
            get => _loaded;
            set
            {
                _loaded = value;
                _mainVM.IsRibbonEnabled = value;
                FirePropertyChanged("Loaded");
                FirePropertyChanged("ProgressBarVisibility");
                FirePropertyChanged("DataVisibility");
                FirePropertyChanged("ExcludedPlatesVisibility");

                ProgressString = "Done";
                MaxProgress = 1;
                Progress = 0;
            }
        }

        /// <summary>
        /// Each assignment redraws the highlight, including assigning the same or a null item. A
        /// null item only clears the circles.
        /// </summary>
        public XcPlateConnection? SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                FirePropertyChanged("SelectedItem");
                Highlight();
            }
        }

        /// <summary>
        /// Toggling re-runs Highlight, so the current selection is redrawn in the new mode.
        /// </summary>
        public bool ShowOnlySelectedConnectionPieces
        {
            get => _showOnlySelectedConnectionPieces;
            set
            {
                _showOnlySelectedConnectionPieces = value;
                FirePropertyChanged("ShowOnlySelectedConnectionPieces");
                Highlight();
            }
        }

        /// <summary>
        /// When this is on, Highlight zooms to the first plate instead of zooming to fit at the
        /// end.
        /// </summary>
        public bool ZoomInToIndividual
        {
            get => _zoomInToIndividual;
            set
            {
                _zoomInToIndividual = value;
                FirePropertyChanged("ZoomInToIndividual");
                Highlight();
            }
        }

        /// <summary>
        /// Clears the overlay, selects the connection's plates, then sets visibility and
        /// transparency in three passes. The passes cover foundations, concrete under each visible
        /// object type, and finally the plates with their containing models. Later passes override
        /// earlier ones, so the plates end up opaque even if a concrete pass hid them.
        /// </summary>
        private void Highlight()
        {
            GetLayer().Clear(); // Clear any red-circles we made for 3d models
            if (SelectedItem == null)
                return;
            if (SelectedItem.ConnectionPlates.Count == 0)
                return;

            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;
            XcTree? tree = doc.ActiveTree;
            if (tree == null)
                return;

            XcUtils.SetAllConcreteTransparency(doc, true);
            XcUtils.SetAllConcreteHitTesting(doc, false);
            List<XcEntity> modelPartsToShow = new();
            doc.DeselectAll();

            if (_zoomInToIndividual && SelectedItem.ConnectionPlates.Count > 0)
            {
                // The plate is the first entry in ConnectionPlates. The 0.5f is passed through to
                // ZoomToObject as given.
                _mainVM.ViewManager.ZoomToObject(SelectedItem.ConnectionPlates[0], true, 0.5f);
            }

            doc.SelectEntities(SelectedItem.ConnectionPlates);
            if (ShowOnlySelectedConnectionPieces)
                _mainVM.ViewManager.HideAll();
            else
                _mainVM.ViewManager.ShowAll();

            // Climbs from each plate to the root. A component-icon parent is stepped over, and
            // every ancestor whose geometry is an XcModel is collected so that the model holding
            // the plate is shown too. The plate itself is always added after the climb.
            foreach (XcEntity plate in SelectedItem.ConnectionPlates)
            {
                XcEntity? parent = plate.Parent;
                while (parent != null)
                {
                    if (parent.ImgSource == "ImageComponent.png")
                        parent = parent.Parent;
                    if (parent != null)
                    {
                        if (parent.Geometry is XcModel)
                        {
                            modelPartsToShow.Add(parent);
                        }
                        parent = parent.Parent;
                    }
                }
                modelPartsToShow.Add(plate);
            }

            // Lazily enumerated, so the flat tree is read only when the loop below runs.
            IEnumerable<XcEntity> concrete = tree.GetFlatTreeItems().Where(XcUtils.IsConcreteEntity);
            if (_mainVM.ViewManager.ShowFoundations)
            {
                foreach (XcEntity ent in tree.GetFlatTreeItems(true).Where(a => a.ImgSource == "ImageFoundation.png"))
                {
                    foreach (XcEntity child in ent.GetAllChildren())
                    {
                        child.IsVisible = true;
                        child.IsTransparent = true;
                    }
                }
            }
            // Concrete whose object type is hidden is hidden whole. Otherwise its children outside
            // the connection become see-through, and only concrete-icon children stay visible, and
            // only when not showing just the selected pieces.
            foreach (XcEntity ent in concrete)
            {
                ObjTypeItem? objType = _mainVM.ViewManager.ObjectTypes.FirstOrDefault(a => a.ObjectType == ent.ObjectType);
                if (objType != null && !objType.IsVisible)
                {
                    ent.IsVisible = false;
                    continue;
                }
                foreach (XcEntity child in ent.GetAllChildren())
                {
                    if (!SelectedItem.ConnectionPlates.Contains(child))
                    {
                        child.IsVisible = child.ImgSource == "ImageConcrete.png" && !ShowOnlySelectedConnectionPieces;
                        child.IsTransparent = true;
                    }
                }
            }
            // Plates of the connection are drawn opaque with a red circle. The circle starts at
            // the center of the model's extents and ends at a point offset 0.2 in X and Y.
            // Collected ancestors are shown but left see-through.
            foreach (XcEntity ent in modelPartsToShow)
            {
                ent.IsVisible = true;
                if (SelectedItem.ConnectionPlates.Contains(ent))
                {
                    ent.IsTransparent = false;
                    if (ent.Geometry is XcModel model)
                    {
                        XcVector3 center = model.GetExtents(true).GetCenterPoint();
                        XcVector3 top = center + new XcVector3(0.2f, 0.2f, 0f);
                        XcEllipse circle = new()
                        {
                            StartPoint = center,
                            EndPoint = top,
                            DrawColor = XcColor.Red,
                            LineWidthMultiplier = 3,
                        };
                        GetLayer().Geometry.Add(circle);
                    }
                }
                else
                    ent.IsTransparent = true;
            }
            // Fitting the view is skipped when the view already zoomed to the first plate above.
            if (!_zoomInToIndividual)
            {
                _mainVM.ViewManager.ZoomToFit();
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// The progress bar is visible only while the table is not loaded. DataVisibility below is
        /// its exact opposite.
        /// </summary>
        public Visibility ProgressBarVisibility
        {
            get
            {
                if (_loaded)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public Visibility DataVisibility
        {
            get
            {
                if (_loaded)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        public bool IsProgressIndeterminate { get => _isProgressIndeterminate; set { _isProgressIndeterminate = value; FirePropertyChanged("IsProgressIndeterminate"); } }
        public int TotalPlates { get => _totalPlates; set { _totalPlates = value; FirePropertyChanged("TotalPlates"); FirePropertyChanged("ExcludedPlates"); } }
        public int EvaluatedPlates { get => _evaluatedPlates; set { _evaluatedPlates = value; FirePropertyChanged("EvaluatedPlates"); FirePropertyChanged("ExcludedPlates"); } }
        public int ExcludedPlates { get => TotalPlates - EvaluatedPlates; }
        /// <summary>
        /// Shown only after loading and only when some plates were excluded. Both "Total equals
        /// Evaluated" and "not loaded" collapse it.
        /// </summary>
        public Visibility ExcludedPlatesVisibility
        {
            get
            {
                if (TotalPlates == EvaluatedPlates)
                    return Visibility.Collapsed;
                else if (!_loaded)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Looks up the resource under the same "ConnectionPDF_" key that EmbedPDF writes. The
        /// bytes go to a fixed temp name per connection, which is overwritten on every call. A
        /// failed write, such as a file still open in a viewer, shows a message instead of
        /// throwing. The shell then opens the file with its default handler.
        /// </summary>
        public static void OpenPDF(string connectionNumber, MainWindowViewModel mainVM)
        {
            string resourceName = "ConnectionPDF_" + connectionNumber;
            if (!mainVM.ActiveDoc.Resources.ContainsKey(resourceName))
            {
                mainVM.DisplayMessage("The model does not have an embedded PDF for this connection");
                return;
            }

            string tempFileName = System.IO.Path.GetTempPath() + "Connection_" + connectionNumber + ".pdf";
            try
            {
                File.WriteAllBytes(tempFileName, mainVM.ActiveDoc.Resources[resourceName]);
            }
            catch
            {
                mainVM.DisplayMessage("The PDF can not be opened while another instance of it is being used");
                return;
            }

            Process proc = new Process();
            proc.StartInfo = new ProcessStartInfo
            {
                FileName = tempFileName,
                UseShellExecute = true,
            };
            proc.Start();
        }

        /// <summary>
        /// Needs a selected row; the number comes from the selected connection.
        /// </summary>
        private void OpenPDF()
        {
            if (_selectedItem == null)
            {
                _mainVM.DisplayMessage("Please select a connection in the table then click the \"OPEN PDF\" button to see the PDF.");
                return;
            }

            OpenPDF(_selectedItem.ConnectionNumber, _mainVM);
        }

        /// <summary>
        /// Builds a map from connection number to file path, then reads the files that match known
        /// connections. It then replaces every existing "ConnectionPDF_" resource on the document
        /// with the new set. Cancelling the folder dialog changes nothing.
        /// </summary>
        private void EmbedPDF()
        {
            XcDoc? doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;
            OpenFolderDialog dialog = new OpenFolderDialog();
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dialog.FolderName);
                List<FileInfo> pdfFiles = dirInfo.GetFiles().Where(a => a.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase)).ToList();
                Dictionary<string, string> connectionToFileName = new();
                foreach (FileInfo fileInfo in pdfFiles)
                {
                    // Takes the file name without its extension and splits it on "-". One part is
                    // a single connection, two parts are a range, and three or more parts are
                    // ignored.
                    List<string> fileNumbers = fileInfo.Name.Replace(fileInfo.Extension, string.Empty).Split('-').ToList();
                    if (fileNumbers.Count == 1)
                    {
                        // The indexer overwrites, so a single-number file replaces an earlier
                        // entry with the same key. Range entries below never overwrite an existing
                        // key.
                        connectionToFileName[fileNumbers[0]] = fileInfo.FullName;
                    }
                    else if (fileNumbers.Count == 2) // Range
                    {
                        string start = fileNumbers[0];
                        string end = fileNumbers[1];
                        string startPiece = "";
                        string endPiece = "";
                        char startLetter = ' ';
                        char endLetter = ' ';
                        // Keeps the leading digits and the first non-digit as the letter; anything
                        // after that letter is ignored. For example, "12AB" gives "12" and 'A'.
                        foreach (char ch in start)
                        {
                            if (char.IsDigit(ch))
                                startPiece += ch;
                            else
                            {
                                startLetter = ch;
                                break;
                            }
                        }
                        foreach (char ch in end)
                        {
                            if (char.IsDigit(ch))
                                endPiece += ch;
                            else
                            {
                                endLetter = ch;
                                break;
                            }
                        }

                        // Parse pdf connection number range
                        int startNum;
                        int endNum;
                        // Both ends need leading digits that parse. A file like "A1-B2" is
                        // skipped.
                        if (!(string.IsNullOrEmpty(startPiece) || string.IsNullOrEmpty(endPiece)) && int.TryParse(startPiece, out startNum) && int.TryParse(endPiece, out endNum))
                        {
                            // A reversed range such as "10-01" is treated as "01-10".
                            if (endNum < startNum)
                            {
                                int tmp = endNum;
                                endNum = startNum;
                                startNum = tmp;
                            }
                            // Letters are used only when both ends carry one. Keys are built from
                            // the parsed ints, so leading zeros are dropped. For example,
                            // "01A-10B" gives keys from "1A", "1B" through "10B".
                            List<char> letters = new();
                            if (startLetter != ' ' && endLetter != ' ')
                                letters = Enumerable.Range(startLetter, endLetter - startLetter + 1).Select(a => (char)a).ToList(); // Example "01-10A" will create a total of 10 pdfs
                                                                                                                                    // Example "01A-10B" will create a total of 20 pdfs
                            for (int i = startNum; i <= endNum; ++i)
                            {
                                if (letters.Count == 0)
                                {
                                    if (!connectionToFileName.ContainsKey(i.ToString()))
                                        connectionToFileName.Add(i.ToString(), fileInfo.FullName);
                                }
                                else
                                {
                                    foreach (char ch in letters)
                                    {
                                        string connNum = i.ToString() + ch.ToString();
                                        if (!connectionToFileName.ContainsKey(connNum))
                                            connectionToFileName.Add(connNum, fileInfo.FullName);
                                    }
                                }
                            }
                        }
                    }
                }
                // If no file name was parsed, the existing embedded PDFs are left untouched.
                if (connectionToFileName.Count == 0)
                    return;
                Dictionary<string, byte[]> connectionNumberToBytes = new();
                // Matches connection numbers without regard to case. A connection with no match
                // yields a null path, which File.Exists rejects. Empty files are skipped too.
                foreach (XcPlateConnection connection in _mainVM.ConnectionManager.ConnectionsByNumber.Values)
                {
                    string file = connectionToFileName.FirstOrDefault(a => a.Key.Equals(connection.ConnectionNumber, StringComparison.InvariantCultureIgnoreCase)).Value;
                    if (File.Exists(file))
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        if (bytes.Length > 0)
                        {
                            connectionNumberToBytes.Add(connection.ConnectionNumber, bytes);
                            connection.EmbeddedPDF = true;
                        }
                    }
                }

                // Keys are gathered first and removed afterwards, rather than removed while the
                // resources are being enumerated. Every earlier "ConnectionPDF_" entry is dropped,
                // so the chosen folder fully replaces the previous set.
                List<string> keysToRemove = new List<string>();
                foreach (var resource in doc.Resources)
                {
                    if (resource.Key.StartsWith("ConnectionPDF_"))
                        keysToRemove.Add(resource.Key);
                }
                foreach (string key in keysToRemove)
                    doc.Resources.Remove(key);
                foreach (KeyValuePair<string, byte[]> pair in connectionNumberToBytes)
                {
                    doc.Resources.Add("ConnectionPDF_" + pair.Key, pair.Value);
                }
                // Flags the document as changed and rebuilds the table so the Embedded PDF column
                // shows the new flags.
                doc.IsModified = true;
                UpdateItems();
            }
        }

        /// <summary>
        /// Parameterless wrapper that Task.Factory.StartNew can run; the returned table is
        /// discarded because the window reads it through DataView.
        /// </summary>
        private void LoadTable()
        {
            UpdateTable();
        }
    }
}
