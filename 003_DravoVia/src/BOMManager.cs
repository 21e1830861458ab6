/*
 * Manages bills of materials for the active document. It creates the named BOM collections on the
 * document, rebuilds them through BOMBuilder and merges the user's earlier edits back in. It opens
 * a piece or structure BOM window and exports the shown rows to Excel through COM interop. In the
 * structure window the tab index and combo box index setters drive the views: they clear and
 * refill DisplayBOMs and add per-zone, per-area or per-code grid columns bound to keys in each
 * markup's CustomData. ShowBOM must run first, since it creates the 'Erection Plan' and 'Part
 * Marks' display entries those setters index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;
using Excel = Microsoft.Office.Interop.Excel;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Window = System.Windows.Window;

namespace DravoVia
{
    /// <summary>
    /// View model behind the BOM windows. BOM data lives on whichever document is ActiveDoc, while
    /// the window, code list and added-column state kept here is reset when the window closes.
    /// </summary>
    public class BOMManager : ViewModelBase
    {
        /// <summary>
        /// Status text for the window; VerifyAndCorrectPieceBOM sets it to the total labor hours or
        /// clears it.
        /// </summary>
        private string message = string.Empty;
        public string Message
        {
            get { return message; }
            set { message = value; FirePropertyChanged(nameof(Message)); }
        }

        /// <summary>
        /// Row count text such as 'Count: 12', rewritten each time a BOM view is rebuilt or opened.
        /// </summary>
        private string itemsCount = string.Empty;
        public string ItemsCount
        {
            get { return itemsCount; }
            set { itemsCount = value; FirePropertyChanged(nameof(ItemsCount)); }
        }

        public Command ShowBOMCommand { get; set; }
        public Command IsolateCommand { get; set; }
        public Command AddRowCommand { get; set; }
        public Command DeleteRowCommand { get; set; }
        public Command ExportCommand { get; set; }
        public Command MaterialCheckCommand { get; set; }

        /// <summary>
        /// The open BOM window, or null. Its concrete type, PieceBOMWindow or StructureBOMWindow,
        /// selects behavior in SelectedItem, the combo box setter and the selection handler.
        /// ShowBOM will not open a second piece window while it is set.
        /// </summary>
        private Window boMWindow;

        private ObservableCollection<string> _structureBOMComboboxItems = new ObservableCollection<string>();

        private MainWindowViewModel _MainVM;

        /// <summary>
        /// 0, 1 or 2; picks the active structure grid and, through ElementAt, the BOM that AddRow
        /// and DeleteRow edit.
        /// </summary>
        private int _structureBOMTabIndex = 0;

        private int _structureBOMComboboxIndex = 0;

        /// <summary>
        /// Distinct concrete-entity codes of the ERECTION tree, filled by ShowBOM and cleared when
        /// the window closes; they fill the part-mark tab's combo box after 'Show All' and name the
        /// extra Excel sheets.
        /// </summary>
        private List<string> codes = new List<string>();

        /// <summary>
        /// When false, the Markups and check columns are hidden through PaidFieldsVisibility and
        /// left out of the export. The combo box setter clears it on every change and sets it again
        /// only for the 'Show All' views.
        /// </summary>
        private bool _showMarkups = true;
        public bool ShowMarkups
        {
            get { return _showMarkups; }
            set { _showMarkups = value; FirePropertyChanged(nameof(ShowMarkups)); FirePropertyChanged(nameof(PaidFieldsVisibility)); }
        }

        /// <summary>
        /// Area columns added by the last BuildAreaTab call, kept so the next call can remove them
        /// from the grid.
        /// </summary>
        private List<DataGridColumn> prevColumns = new List<DataGridColumn>();

        /// <summary>
        /// Filtered copies of the 'Erection Plan' and 'Part Marks' rows shown by the structure
        /// grids, while BOMs keeps the full rows.
        /// </summary>
        private readonly Dictionary<string, BOM> displayBOMs = new Dictionary<string, BOM>();

        /// <summary>
        /// Read from the license manager on every get; unlike PaidFieldsVisibility it is not
        /// re-notified when the licensing window closes.
        /// </summary>
        public Visibility HasDesignLicense
        {
            get
            {
                if (_MainVM.LicenseManager.HasDesignLicense())
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visible only when markups are shown and a design license is held; notified both from
        /// ShowMarkups and from the licensing window closing.
        /// </summary>
        public Visibility PaidFieldsVisibility
        {
            get
            {
                if (ShowMarkups && _MainVM.LicenseManager.HasDesignLicense())
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility LaborMinutesVisibility
        {
            get
            {
                if (_MainVM.Settings.LaborMinutesSettings.ShowLaborMinutesInBOM)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        private int selectedIndex;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        /// <summary>
        /// Selection is stored on the active document, so it follows document switches; the setter
        /// also moves entity highlighting and rebuilds dimensions for the new row.
        /// </summary>
        public XcBOMMarkup SelectedItem
        {
            get
            {
                return _MainVM.ActiveDoc.SelectedBOMMarkup;
            }
            set
            {
                // The highlight swap runs only when both the old and the new markup have linked
                // entities; otherwise the selection changes without touching highlights,
                // transparency or dimensions.
                if (_MainVM.ActiveDoc.SelectedBOMMarkup != null && value != null)
                {
                    if (_MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities.Count > 0 && value.LinkedEntities.Count > 0)
                    {
                        // On the part-mark tab all geometry is made transparent, so the old row's
                        // entities return to transparent before the new row's entities are made
                        // opaque below.
                        if (boMWindow is StructureBOMWindow && StructureBOMTabIndex == 2)
                        {
                            _MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities.ForEach(x => x.IsTransparent = true);
                        }
                        _MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities.ForEach(x => x.IsHighlighted = false);

                        _MainVM.ActiveDoc.SelectedBOMMarkup = value;
                        _MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities.ForEach(x => x.IsHighlighted = true);

                        if (boMWindow is PieceBOMWindow)
                        {
                            // Dimensions are rebuilt from the children of the first linked entity
                            // plus the main concrete entity found in the active tree.
                            List<XcEntity> dimEnts = new List<XcEntity>();
                            foreach (XcEntity child in _MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities[0].Children)
                            {
                                dimEnts.Add(child);
                            }
                            dimEnts.Add(XcUtils.GetPAConcreteEntity(_MainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true)));

                            _MainVM.DimensionManager.RebuildPieceDimensions(dimEnts);
                        }
                        else if (boMWindow is StructureBOMWindow)
                        {
                            _MainVM.ActiveDoc.SelectedBOMMarkup.LinkedEntities.ForEach(x => x.IsTransparent = false);
                        }

                        _MainVM.Refresh();
                    }
                }
                // Runs on every path, so a null or unlinked value still becomes the selection and
                // notifies the view.
                _MainVM.ActiveDoc.SelectedBOMMarkup = value;
                FirePropertyChanged(nameof(SelectedItem));

                if (_MainVM.ActiveDoc.SelectedBOMMarkup == null)
                {
                    return;
                }
                _MainVM.ViewManager.ShowAll();
            }
        }

        public Dictionary<string, BOM> BOMs
        {
            get { return _MainVM.ActiveDoc?.BOMs; }
        }

        public Dictionary<string, BOM> DisplayBOMs
        {
            get { return displayBOMs; }
        }

        public MainWindowViewModel MainVM
        {
            get { return _MainVM; }
        }

        /// <summary>
        /// The setter refills the combo box for the chosen tab and switches scene transparency: tab
        /// 0 and tab 1 restore saved transparencies, tab 2 saves them and makes all geometry
        /// transparent.
        /// </summary>
        public int StructureBOMTabIndex
        {
            get
            {
                return _structureBOMTabIndex;
            }
            set
            {
                _structureBOMTabIndex = value;
                // Items are cleared first; the combo box setter treats -1, the index of no
                // selection, as nothing to build on the part-mark tab.
                StructureBOMComboboxItems.Clear();
                switch (_structureBOMTabIndex)
                {
                    case 0:
                        _MainVM.StateManager.RestoreTransparencies();
                        _MainVM.Refresh();
                        StructureBOMComboboxItems.Add("Show All");
                        StructureBOMComboboxItems.Add("Structure");
                        StructureBOMComboboxItems.Add("Stair, Ladder, Fall Protection");
                        StructureBOMComboboxItems.Add("Embedded Plates");
                        StructureBOMComboboxItems.Add("Erection Loose");
                        // Assigning index 0 runs the combo box setter, which builds the 'Show All'
                        // view.
                        StructureBOMComboboxIndex = 0;
                        break;
                    case 2:
                        // Transparencies are saved before everything goes transparent, so leaving
                        // the tab can restore them. The list is 'Show All' followed by each code,
                        // which is why the combo box setter maps index k to codes[k - 1].
                        _MainVM.StateManager.SaveTransparencies();
                        GeomUtils.ForEach(_MainVM.GetGeometryLayer().Geometry, x => x.IsTransparent = true);
                        _MainVM.Refresh();
                        StructureBOMComboboxItems.Add("Show All");
                        foreach (string code in codes)
                        {
                            StructureBOMComboboxItems.Add(code);
                        }
                        StructureBOMComboboxIndex = 0;
                        break;
                    // The non-BOM tab has no filter options, so its list stays empty.
                    case 1:
                    default:
                        _MainVM.StateManager.RestoreTransparencies();
                        _MainVM.Refresh();
                        break;
                }
                FirePropertyChanged(nameof(StructureBOMTabIndex));
            }
        }

        /// <summary>
        /// Rebuilds the visible rows and extra columns of the structure window for the chosen
        /// option on the current tab, then updates the count and re-measures column widths.
        /// </summary>
        public int StructureBOMComboboxIndex
        {
            get
            {
                return _structureBOMComboboxIndex;
            }
            set
            {
                _structureBOMComboboxIndex = value;
                ShowMarkups = false;
                // Only the structure window has the tabbed grids; with a piece window or none,
                // only the stored index and ShowMarkups change.
                if (!(boMWindow is StructureBOMWindow window))
                {
                    return;
                }
                // Both display lists are emptied before any view is rebuilt, because the Build
                // methods append to them. These keys exist only after ShowBOM has opened a
                // structure window.
                DisplayBOMs["Erection Plan"].BOMMarkups.Clear();
                DisplayBOMs["Part Marks"].BOMMarkups.Clear();
                List<XcEntity> zones = _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.ImgSource == "Zone").ToList();
                if (StructureBOMTabIndex == 0)
                {
                    GeomUtils.ForEach(BOMs["Erection Plan"].BOMMarkups, x => x.Quantity = x.Quantity);

                    // Index 0 shows all rows with markups, 1 splits counts by CRANE zone, 2 by the
                    // visible top-level DRONE_INVENTORY items in reverse order, 3 by named BOM
                    // areas and 4 by the view built around the selected entity.
                    switch (value)
                    {
                        case 0:
                            BuildAllTab(zones, window);
                            ShowMarkups = true;
                            break;
                        case 1:
                            // With no zone to build columns for, the message is shown and the
                            // setter returns before the count, column widths and change
                            // notification are updated.
                            if (zones.Count == 0)
                            {
                                _MainVM.DisplayMessage("Erection InventoryList Plan Zone(s) does not exist.");
                                return;
                            }
                            BuildOneZone(zones, window);
                            break;
                        case 2:
                            List<XcEntity> revZones = _MainVM.ActiveDoc.GetTree(eTreeStyle.DRONE_INVENTORY).Items.Where(x => x.IsVisibleInTree).Reverse().ToList();
                            if(revZones.Count == 0)
                            {
                                _MainVM.DisplayMessage("Stairs, Ladders, Fall Protection Miscellaneous does not exist.");
                                return;
                            }
                            BuildOneZone(revZones, window);
                            break;
                        case 3:
                            BuildAreaTab(window, SetAreaBOM());
                            break;
                        case 4:
                            BuildEmbedTab(zones, window);
                            break;
                    }
                    ItemsCount = $"Count: {DisplayBOMs["Erection Plan"].BOMMarkups.Count}";
                }
                else if (StructureBOMTabIndex == 1)
                {
                    // The non-BOM tab shows the stored list directly, so only its count is
                    // refreshed.
                    ItemsCount = $"Count: {BOMs["Non BOM List"].BOMMarkups.Count}";
                }
                else if (StructureBOMTabIndex == 2)
                {
                    // Columns added by an earlier part-mark view are removed by header: first
                    // those named after any code, then those named after any current zone.
                    var rem = window.abomControl.dataGrid.Columns.Where(x => codes.Contains<object>(x.Header)).ToList();
                    foreach (var item in rem)
                    {
                        window.abomControl.dataGrid.Columns.Remove(item);
                    }

                    List<string> codesTemp = zones.Select(x => x.TreeName).ToList();
                    window.abomControl.dataGrid.Columns.Where(x => codesTemp.Contains<object>(x.Header)).ToList().ForEach(x => window.abomControl.dataGrid.Columns.Remove(x));

                    // -1 builds nothing. Example: with codes [A, B], index 2 picks codes[1], 'B'.
                    if (value != -1)
                    {
                        if (value == 0)
                        {
                            BuildFabTabAllTab(window);
                            ShowMarkups = true;
                        }
                        else
                        {
                            string key = codes[value - 1];
                            BuildFabTabOneCode(key, zones, window);
                        }
                    }
                    ItemsCount = $"Count: {DisplayBOMs["Part Marks"].BOMMarkups.Count}";
                }

                // Each width is set to 0 and back to Auto so the grid measures the columns again
                // for the new content; assigning Auto alone would not change a value that is
                // already Auto.
                if (boMWindow is StructureBOMWindow window1)
                {
                    foreach (DataGridColumn c in window1.abomControl.dataGrid.Columns)
                    {
                        c.Width = 0;
                        c.Width = DataGridLength.Auto;
                    }
                    foreach (DataGridColumn c in window1.bControl.dataGrid.Columns)
                    {
                        c.Width = 0;
                        c.Width = DataGridLength.Auto;
                    }
                }

                FirePropertyChanged(nameof(StructureBOMComboboxIndex));
            }
        }

        public ObservableCollection<string> StructureBOMComboboxItems
        {
            get { return _structureBOMComboboxItems; }
            set { _structureBOMComboboxItems = value; FirePropertyChanged(nameof(StructureBOMComboboxItems)); }
        }

        /// <summary>
        /// Creates the window commands, seeds the combo box and subscribes to license and
        /// active-document changes.
        /// </summary>
        public BOMManager(MainWindowViewModel mainVM)
        {
            _MainVM = mainVM;
            ShowBOMCommand = Command.CreateNew(
                ShowBOM,
                "Custom Structure BOM",
                "CustomStructureBOM",
                "",
                "CustomStructureBOM",
                eCommandLocation.ViewTab);
            AddRowCommand = Command.CreateNew(AddRow, "Add New Row");
            DeleteRowCommand = Command.CreateNew(DeleteRow, "Delete");
            IsolateCommand = Command.CreateNew(Isolate, "Isolate");
            ExportCommand = Command.CreateNew(Export, "Export to Excel");
            MaterialCheckCommand = Command.CreateNew(MaterialCheck, "Material Check");

            // Runs the tab setter to fill the tab 0 option list; no window exists yet, so the
            // combo box setter it triggers only stores the index and clears ShowMarkups.
            StructureBOMTabIndex = 0;

            mainVM.LicenseManager.LicensingWindowClosed += new System.EventHandler(XRayLicenseValidator_LicenseChanged);
            mainVM.PropertyChanged += MainVM_PropertyChanged;
        }

        /// <summary>
        /// On each active document change, hooks BOM change tracking, builds a display mesh for
        /// every zone of the CRANE tree from its stored BOM area data, and then closes, keeps or
        /// opens the BOM window to match the new document.
        /// </summary>
        private void MainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MainWindowViewModel.ActiveDoc))
            {
                XcDoc doc = _MainVM.ActiveDoc;
                if (doc != null)
                {
                    AddBOMEventHandlers();

                    XcTree tree = doc.GetTree(eTreeStyle.CRANE);
                    if (tree != null)
                    {
                        List<XcEntity> zones = tree.GetFlatTreeItems().Where(x => x.ImgSource == "Zone").ToList();
                        foreach (XcEntity zone in zones.ToList())
                        {
                            // Every zone is expected to carry the four 'BOM Area' entries;
                            // float.Parse throws FormatException on text that is not a number in
                            // the current culture.
                            List<XcVector3> polygon = CustomDataUtils.DeserializeVector3(zone.CustomData["BOM Area Polygon"], "XYZLABEL");
                            float top = float.Parse(zone.CustomData["BOM Area Top"]);
                            float bottom = float.Parse(zone.CustomData["BOM Area Bottom"]);
                            string axis = zone.CustomData["BOM Area Normal"];
                            // 'X' and 'Y' in any case choose those axes and any other value falls
                            // back to Z; the extrusion runs in the negative direction of that
                            // axis.
                            XcVector3 direction;
                            switch (axis.ToUpper())
                            {
                                case "X":
                                    direction = -XcVector3.UnitX;
                                    break;
                                case "Y":
                                    direction = -XcVector3.UnitY;
                                    break;
                                default:
                                    direction = -XcVector3.UnitZ;
                                    break;
                            }
                            
                            // Each polygon point is moved onto the bottom plane along the axis.
                            // Example: axis 'z', bottom 0, point (3, 4, 7) becomes (3, 4, 0).
                            for (int i = 0; i < polygon.Count; i++)
                            {
                                switch (axis.ToUpper())
                                {
                                    case "X":
                                        polygon[i] = new XcVector3(bottom, polygon[i].Y, polygon[i].Z);
                                        break;
                                    case "Y":
                                        polygon[i] = new XcVector3(polygon[i].X, bottom, polygon[i].Z);
                                        break;
                                    default:
                                        polygon[i] = new XcVector3(polygon[i].X, polygon[i].Y, bottom);
                                        break;
                                }
                            }
                            
                            // Extrudes the flattened polygon by bottom minus top along the
                            // negative axis and draws it as a transparent, flat-shaded volume with
                            // dashed edges.
                            XcMesh mesh = Modeller.CreateExtrudedMesh(polygon, direction, bottom - top);
                            mesh.DrawColor = _MainVM.Settings.UserSettings.ErectionBomArea;
                            mesh.IsTransparent = true;
                            mesh.HasDashedEdges = true;
                            mesh.ShadingMode = eShadingMode.FLAT;
                            mesh.GetWingedEdgeData();
                            zone.Geometry = mesh;
                            // The mesh is set on the zone and added to the geometry layer, so it
                            // is drawn and takes part in the tab 2 transparency changes.
                            _MainVM.GetGeometryLayer().Geometry.Add(zone.Geometry);
                        }
                    }
                }
                // A null document closes any open window. A new document with no window open has
                // its selection watched unless it is a production assembly, and the BOM opens by
                // itself only when AutoOpenBOM is set and the document is a production assembly.
                if (doc == null && boMWindow != null)
                {
                    boMWindow.Close();
                }
                else if (doc != null && boMWindow == null)
                {
                    if (!XcUtils.IsProductionAssembly(doc))
                    {
                        doc.PropertyChanged += new PropertyChangedEventHandler(ActiveDoc_PropertyChanged);
                    }

                    if (!(_MainVM.Settings.UserSettings.AutoOpenBOM))
                    {
                        return;
                    }

                    if (XcUtils.IsProductionAssembly(doc))
                    {
                        this.ShowBOM();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the selection-based view when the selected entity changes to a non-null entity
        /// while a visible structure window is on tab 0 with combo box index 2.
        /// </summary>
        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_MainVM.ActiveDoc.SelectedEntity))
            {
                if (_MainVM.ActiveDoc.SelectedEntity == null)
                {
                    return;
                }

                if (!(this.boMWindow is StructureBOMWindow) || !this.boMWindow.IsVisible)
                {
                    return;
                }

                if (StructureBOMTabIndex == 0 && StructureBOMComboboxIndex == 2)
                {
                    DisplayBOMs["Erection Plan"].BOMMarkups.Clear();
                    List<XcEntity> zones = _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.ImgSource == "Zone").ToList();
                    BuildEmbedTab(zones, (StructureBOMWindow)this.boMWindow);
                }
            }
        }

        private void XRayLicenseValidator_LicenseChanged(object sender, System.EventArgs e)
        {
            FirePropertyChanged(nameof(PaidFieldsVisibility));
        }

        /// <summary>
        /// The zones argument is replaced by a fresh CRANE tree query. Zones whose name starts with
        /// 'Legs -' are renamed in the tree to carry their parent's name, e.g. 'Legs - North' under
        /// 'Level 2' becomes 'Level 2 - Legs - North'; a renamed zone no longer has the prefix, so
        /// later calls leave it alone. Only the zones renamed in this call go on to BuildEmbedTab.
        /// </summary>
        private void BuildAllTab(List<XcEntity> zones, StructureBOMWindow window)
        {
            zones = _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.ImgSource == "Zone").ToList();
            List<XcEntity> renamedZones = new List<XcEntity>();
            foreach (XcEntity zone in zones)
            {
                if (zone.TreeName.StartsWith("Legs -"))
                {
                    string s = zone.Parent.TreeName + " - " + zone.TreeName;
                    zone.TreeName = s;
                    renamedZones.Add(zone);
                }
            }

            var rem = window.bControl.dataGrid.Columns.Where(column => renamedZones.Contains<object>(column.Header)).ToList();
            rem.ForEach(column => window.bControl.dataGrid.Columns.Remove(column));

            BuildEmbedTab(renamedZones, window);
        }

        /// <summary>
        /// Gives each erection row one count per zone under the key 'BOM Count - {zone guid}', adds
        /// a read-only column per zone bound to that key, and copies every erection row into the
        /// display list. Counts come from building a temporary erection BOM for each zone alone and
        /// matching its rows to the stored rows by Code.
        /// </summary>
        private void BuildOneZone(List<XcEntity> zones, StructureBOMWindow window)
        {
            // Earlier per-zone or per-area counts are cleared so keys from a previous view do not
            // stay on the rows.
            GeomUtils.ForEach(BOMs["Erection Plan"].BOMMarkups, bomMarkup => bomMarkup.CustomData.Clear());
            foreach (XcEntity item in zones)
            {
                // Connections are grouped by the number between braces in a connection plate's
                // name; the sorted dictionary orders them by that number as a string.
                SortedDictionary<string, XcPlateConnection> connectionsByNumber = new SortedDictionary<string, XcPlateConnection>();
                foreach (XcEntity child in _MainVM.ConnectionManager.GetConnectionableEntities(item.Children.ToList()))
                {
                    foreach (XcEntity plate in child.GetAllChildren().Where(ConnectionManager.IsConnection))
                    {
                        if (!(string.IsNullOrEmpty(plate.Name)) && plate.Name.Contains("{") && plate.Name.Contains("}") && plate.Name.ToUpper() != "CONNECTIONS FOLDER")
                        {
                            // Example: a plate named 'Angle {12} top' gives connection number
                            // '12'; the entity stored on the connection is the connectable parent,
                            // not the plate.
                            string connectionNumber = plate.Name.Split('{')[1].Split('}')[0].Trim();
                            if (connectionsByNumber.ContainsKey(connectionNumber))
                            {
                                connectionsByNumber[connectionNumber].ConnectionPlates.Add(child);
                            }
                            else
                            {
                                XcPlateConnection connection = new XcPlateConnection();
                                connection.ConnectionNumber = connectionNumber;
                                connection.ConnectionPlates.Add(child);
                                connectionsByNumber.Add(connectionNumber, connection);
                            }
                        }
                    }
                }
                List<XcEntity> flatFab = XcUtils.GetFlattenedEntities(item.Children).Where(x => x.EntityType == eStWpcEEntityType.ASSEMBLY).ToList();
                ObservableCollection<XcBOMMarkup> tempBom = new ObservableCollection<XcBOMMarkup>();

                BOMBuilder.BuildEBOMForXrayExport(tempBom, connectionsByNumber, flatFab, _MainVM.Settings.EBOMSettings, _MainVM.ActiveDoc.GetProjectNumber(), null);
                foreach (XcBOMMarkup markup in tempBom)
                {
                    // The first stored row with the same Code takes the quantity; a temporary row
                    // with no stored match is dropped.
                    XcBOMMarkup original = BOMs["Erection Plan"].BOMMarkups.FirstOrDefault(line => line.Code == markup.Code);
                    if (original != null)
                    {
                        original.CustomData["BOM Count - " + item.Guid.ToString()] = markup.Quantity.ToString();
                    }
                }
            }
            // Any zone with no matching temporary row gets '0', so every bound cell has a value.
            foreach (XcBOMMarkup markup in BOMs["Erection Plan"].BOMMarkups)
            {
                foreach (XcEntity item in zones)
                {
                    if (!markup.CustomData.ContainsKey("BOM Count - " + item.Guid.ToString()))
                    {
                        markup.CustomData.Add("BOM Count - " + item.Guid.ToString(), "0");
                    }
                }
            }

            // The first nine grid columns are the fixed ones; everything after them came from an
            // earlier zone or area view and is removed before the new zone columns go in.
            if (window.bControl.dataGrid.Columns.Count > 9)
            {
                List<DataGridColumn> prev = new List<DataGridColumn>();
                for (int i = 9; i < window.bControl.dataGrid.Columns.Count; i++)
                {
                    prev.Add(window.bControl.dataGrid.Columns[i]);
                }
                prev.ForEach(x => window.bControl.dataGrid.Columns.Remove(x));
            }
            foreach (XcEntity item in zones)
            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.Header = item.TreeName;
                // Headers of 'xiLevel' items get their parent's name prefixed when the CRANE tree
                // has more than one top-level zone, so same-named levels can be told apart.
                if (item.ImgSource == "xiLevel")
                {
                    if (_MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).Items.Count(x => x.ImgSource == "Zone") > 1)
                    {
                        column.Header = item.Parent.TreeName + " - " + item.TreeName;
                    }
                    else
                    {
                        column.Header = item.TreeName;
                    }
                }
                column.IsReadOnly = true;
                Binding binding = new Binding();
                // The indexer path reads CustomData['BOM Count - {guid}'] from each row, the same
                // key written above.
                binding.Path = new PropertyPath("CustomData[BOM Count - " + item.Guid.ToString() + "]");
                // Each cell is a centered, read-only TextBox with no caret.
                FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBox));
                textBlockFactory.SetValue(TextBox.TextProperty, binding);
                textBlockFactory.SetValue(TextBox.IsReadOnlyProperty, true);
                textBlockFactory.SetValue(TextBox.IsReadOnlyCaretVisibleProperty, false);
                textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                DataTemplate dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = textBlockFactory;
                column.CellTemplate = dataTemplate;
                window.bControl.dataGrid.Columns.Add(column);
            }

            // Rows are appended, so callers clear the 'Erection Plan' display list first.
            GeomUtils.ForEach(BOMs["Erection Plan"].BOMMarkups, DisplayBOMs["Erection Plan"].BOMMarkups.Add);
        }

        /// <summary>
        /// Counts only what follows the selected concrete entity within its level plus every later
        /// level. Without a usable selection it falls back to plain per-zone columns.
        /// </summary>
        private void BuildEmbedTab(List<XcEntity> zones, StructureBOMWindow window)
        {
            XcEntity selectedItem = _MainVM.ActiveDoc.SelectedEntity;
            // Falls back when the selection is missing, not concrete or has no parent, and again
            // if the climb below reaches such an entity.
            if (selectedItem == null || !XcUtils.IsConcreteEntity(selectedItem) || selectedItem.Parent == null)
            {
                BuildOneZone(zones, window);
                return;
            }
            
            // Climbs until the item's parent is an 'xiLevel' entity, so selectedItem ends as a
            // direct child of a level.
            while (selectedItem.Parent.ImgSource != "xiLevel")
            {
                selectedItem = selectedItem.Parent;
                if (!XcUtils.IsConcreteEntity(selectedItem) || selectedItem.Parent == null)
                {
                    BuildOneZone(zones, window);
                    return;
                }
            }

            List<XcEntity> hybridZones = new();
            // The clone keeps the level's Guid and parent so its column key and header match the
            // real level, but holds only the children after the selected one. Example: level
            // children [a, b, c, d] with b selected give a clone holding c and d.
            var clone = selectedItem.Parent.Clone(_MainVM.ActiveDoc);
            clone.Guid = selectedItem.Parent.Guid;
            clone.Parent = selectedItem.Parent.Parent;
            for (int i = selectedItem.Parent.Children.IndexOf(selectedItem) + 1; i < selectedItem.Parent.Children.Count; i++)
            {
                clone.Children.Add(selectedItem.Parent.Children[i]);
            }
            hybridZones.Add(clone);

            // Every level after the current one under the same parent is then added whole.
            for (int i = selectedItem.Parent.Parent.Children.IndexOf(selectedItem.Parent) + 1; i < selectedItem.Parent.Parent.Children.Count; i++)
            {
                hybridZones.Add(selectedItem.Parent.Parent.Children[i]);
            }
            

            BuildOneZone(hybridZones, window);

            // DisplayQuantity becomes the sum of all CustomData values parsed as floats, e.g.
            // counts '2', '0' and '3' give 5.
            foreach (XcBOMMarkup markup in BOMs["Erection Plan"].BOMMarkups)
            {
                markup.DisplayQuantity = markup.CustomData.Sum(x => float.Parse(x.Value));
            }
        }

        /// <summary>
        /// Builds a temporary erection BOM over all ERECTION-tree assemblies with the given area
        /// sets, hands each matching stored row the temporary row's CustomData, and adds one column
        /// per area set named after it.
        /// </summary>
        private void BuildAreaTab(StructureBOMWindow window, List<BOMAreaSet> boms)
        {
            GeomUtils.ForEach(BOMs["Erection Plan"].BOMMarkups, bomMarkup => bomMarkup.CustomData.Clear());

            ObservableCollection<XcBOMMarkup> tempBom = new ObservableCollection<XcBOMMarkup>();
            BOMBuilder.BuildEBOMForXrayExport(tempBom, _MainVM.ConnectionManager.ConnectionsByNumber, _MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION).GetFlatTreeItems(true).Where(x => x.EntityType == eStWpcEEntityType.ASSEMBLY).ToList(), _MainVM.Settings.EBOMSettings, _MainVM.ActiveDoc.GetProjectNumber(), boms);
            foreach (XcBOMMarkup markup in tempBom)
            {
                XcBOMMarkup original = BOMs["Erection Plan"].BOMMarkups.FirstOrDefault(line => line.Code == markup.Code);
                if (original != null)
                {
                    original.CustomData = markup.CustomData;
                }
            }

            if (window.bControl.dataGrid.Columns.Count > 9)
            {
                List<DataGridColumn> prev = new List<DataGridColumn>();
                for (int i = 9; i < window.bControl.dataGrid.Columns.Count; i++)
                {
                    prev.Add(window.bControl.dataGrid.Columns[i]);
                }
                prev.ForEach(x => window.bControl.dataGrid.Columns.Remove(x));
            }
            // Area columns from the previous call may sit anywhere, so they are removed by
            // reference as well as by position.
            foreach (DataGridColumn column in prevColumns) {
                window.bControl.dataGrid.Columns.Remove(column);
            }
            prevColumns.Clear();
            // With null area sets no columns are added and the display list stays empty.
            if (boms != null)
            {
                foreach (BOMAreaSet ab in boms)
                {
                    foreach (XcBOMMarkup markup in BOMs["Erection Plan"].BOMMarkups)
                    {
                        // Rows with no count for an area get '0' so the bound cell shows a value.
                        if (!markup.CustomData.ContainsKey(ab.name))
                        {
                            markup.CustomData.Add(ab.name, "0");
                        }
                    }
                    DataGridTemplateColumn column = new DataGridTemplateColumn();
                    column.Header = ab.name;
                    column.IsReadOnly = true;
                    Binding binding = new Binding();
                    binding.Path = new PropertyPath("CustomData[" + ab.name + "]");
                    FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBox));
                    textBlockFactory.SetValue(TextBox.TextProperty, binding);
                    textBlockFactory.SetValue(TextBox.IsReadOnlyProperty, true);
                    textBlockFactory.SetValue(TextBox.IsReadOnlyCaretVisibleProperty, false);
                    textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                    DataTemplate dataTemplate = new DataTemplate();
                    dataTemplate.VisualTree = textBlockFactory;
                    column.CellTemplate = dataTemplate;
                    window.bControl.dataGrid.Columns.Add(column);
                    prevColumns.Add(column);
                }
                GeomUtils.ForEach(BOMs["Erection Plan"].BOMMarkups, DisplayBOMs["Erection Plan"].BOMMarkups.Add);
            }
        }

        /// <summary>
        /// Shows every part-mark row and adds one column per distinct code found as the first
        /// CustomData key of any row; rows lacking a code's key get '0'.
        /// </summary>
        private void BuildFabTabAllTab(StructureBOMWindow window)
        {
            GeomUtils.ForEach(BOMs["Part Marks"].BOMMarkups, DisplayBOMs["Part Marks"].BOMMarkups.Add);
            // FirstOrDefault yields null for a row with empty CustomData; that null is removed
            // below.
            List<string> newCodes = BOMs["Part Marks"].BOMMarkups.Select(x => x.CustomData.Select(x => x.Key).FirstOrDefault()).Distinct().ToList();

            if (newCodes.Contains(null))
            {
                newCodes.Remove(null);
            }

            foreach (XcBOMMarkup markup in BOMs["Part Marks"].BOMMarkups)
            {
                foreach (string code in newCodes)
                {
                    if (code != null && !markup.CustomData.ContainsKey(code))
                    {
                        markup.CustomData.Add(code, "0");
                    }
                }
            }

            foreach (string code in newCodes)
            {
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.Header = code;
                column.IsReadOnly = true;
                Binding binding = new Binding();
                binding.Path = new PropertyPath("CustomData[" + code + "]");
                FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBox));
                textBlockFactory.SetValue(TextBox.TextProperty, binding);
                textBlockFactory.SetValue(TextBox.IsReadOnlyProperty, true);
                textBlockFactory.SetValue(TextBox.IsReadOnlyCaretVisibleProperty, false);
                textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                DataTemplate dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = textBlockFactory;
                column.CellTemplate = dataTemplate;
                // Each code column is inserted before the grid's current last column, so that
                // column stays at the end.
                window.abomControl.dataGrid.Columns.Insert(window.abomControl.dataGrid.Columns.Count - 1, column);
            }
        }

        /// <summary>
        /// Shows only part-mark rows whose count for the code is present and not '0', and adds one
        /// column per zone with the number of PART entities in that zone whose code equals the
        /// row's Code.
        /// </summary>
        private void BuildFabTabOneCode(string code, List<XcEntity> zones, StructureBOMWindow window)
        {
            List<XcBOMMarkup> abommarkups = BOMs["Part Marks"].BOMMarkups.Where(x => x.CustomData.ContainsKey(code) && x.CustomData[code] != "0").ToList();
            abommarkups.ForEach(DisplayBOMs["Part Marks"].BOMMarkups.Add);
            foreach (XcBOMMarkup markup in abommarkups)
            {
                // Keys ending in 'F' are removed from the stored rows themselves, not only from
                // the view.
                foreach (var item in markup.CustomData.Where(x => x.Key.EndsWith("F")).ToList())
                {
                    markup.CustomData.Remove(item.Key);
                }
            }
            foreach (XcEntity zone in zones)
            {
                List<XcEntity> flatzone = zone.GetAllChildren().Where(x => x.EntityType == eStWpcEEntityType.PART).ToList();

                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.Header = _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).Items.Count(x => x.ImgSource == "Zone") > 1 ? zone.Parent.TreeName + " - " + zone.TreeName : zone.TreeName;
                column.IsReadOnly = true;
                // The key format '{guid} BOM Count' differs from the 'BOM Count - {guid}' keys on
                // the erection tab.
                string i = $"{zone.Guid} BOM Count";
                Binding binding = new Binding();
                binding.Path = new PropertyPath("CustomData[" + i + "]");
                FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBox));
                textBlockFactory.SetValue(TextBox.TextProperty, binding);
                textBlockFactory.SetValue(TextBox.IsReadOnlyProperty, true);
                textBlockFactory.SetValue(TextBox.IsReadOnlyCaretVisibleProperty, false);
                textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                DataTemplate dataTemplate = new DataTemplate();
                dataTemplate.VisualTree = textBlockFactory;
                column.CellTemplate = dataTemplate;
                window.abomControl.dataGrid.Columns.Add(column);

                foreach (XcBOMMarkup markup in abommarkups)
                {
                    // Example: a zone holding three PART entities with the row's code shows '3'
                    // under that zone.
                    int count = flatzone.Count(x => x.GetCode() == markup.Code);
                    markup.CustomData.Add(i, count.ToString());
                }
            }
        }

        /// <summary>
        /// Prepares the BOMs of the active document and opens its window non-modally. Piece
        /// documents use a 'Part Marks' BOM and a PieceBOMWindow; system documents use 'Erection
        /// Plan', 'Non BOM List' and 'Part Marks', display copies of the first and last, and a
        /// StructureBOMWindow. Created BOMs mark the document modified, empty ones are built, and
        /// all are then reconciled with their earlier rows.
        /// </summary>
        public void ShowBOM()
        {
            if (_MainVM.ActiveDoc == null)
            {
                return;
            }

            eDocType docType = _MainVM.ActiveDoc.GetDocType();
            if (docType == eDocType.PIECE)
            {
                ShowMarkups = true;
                // A piece document gets 'Part Marks' only when it has no BOM at all.
                if (BOMs.Count < 1)
                {
                    BOM bomTemp = new BOM() { Name = "Part Marks" };
                    BOMs.Add(bomTemp.Name, bomTemp);
                    AddBOMEventHandlers(bomTemp);
                    _MainVM.ActiveDoc.IsModified = true;
                }
            }
            else if (docType == eDocType.SYSTEM)
            {
                _MainVM.StateManager.ClearTransparencies();

                // Codes are computed once per window opening as the sorted distinct codes of
                // concrete entities in the ERECTION tree.
                if (codes.Count == 0)
                {
                    codes = _MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION).GetFlatTreeItems().Where(XcUtils.IsConcreteEntity).Select(x => x.GetCode()).Distinct().OrderBy(x => x).ToList();
                }

                if (!BOMs.ContainsKey("Erection Plan"))
                {
                    BOM bomTemp = new BOM() { Name = "Erection Plan" };
                    BOMs.Add(bomTemp.Name, bomTemp);
                    AddBOMEventHandlers(bomTemp);
                    _MainVM.ActiveDoc.IsModified = true;
                }
                if (!DisplayBOMs.ContainsKey("Erection Plan"))
                {
                    DisplayBOMs.Add("Erection Plan", new BOM());
                }
                if (!BOMs.ContainsKey("Non BOM List"))
                {
                    BOM bomTemp = new BOM() { Name = "Non BOM List" };
                    BOMs.Add(bomTemp.Name, bomTemp);
                    AddBOMEventHandlers(bomTemp);
                    _MainVM.ActiveDoc.IsModified = true;
                }
                if (!BOMs.ContainsKey("Part Marks"))
                {
                    BOM bomTemp = new BOM() { Name = "Part Marks" };
                    BOMs.Add(bomTemp.Name, bomTemp);
                    AddBOMEventHandlers(bomTemp);
                    _MainVM.ActiveDoc.IsModified = true;
                }
                if (!DisplayBOMs.ContainsKey("Part Marks"))
                {
                    DisplayBOMs.Add("Part Marks", new BOM());
                }
            }
            
            XcTree fullTree = _MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION);
            List<XcEntity> flatFullTree = fullTree.GetFlatTreeItems(true);
            string projectNumber = _MainVM.ActiveDoc.GetProjectNumber();

            if (docType == eDocType.PIECE)
            {
                // An open piece window is left as it is, and an invalid mark number stops here
                // before anything is built.
                if (boMWindow != null || !ValidMarkNumber(flatFullTree))
                {
                    return;
                }
                List<XcEntity> FallProtectionEnts = _MainVM.ActiveDoc.GetTree(eTreeStyle.MISC).GetFlatTreeItems().Where(x => x.ImgSource == "xiFolder_online").ToList();
                string markNumber = XcUtils.GetPAConcreteEntity(fullTree.Items).MarkNumber;
                bool isDualDeck = XcUtils.IsDualDeck(_MainVM.ActiveDoc);

                // Dual-deck handling applies only when the filename contains '(1)' or '(2)'; pour1
                // tells which pour, so a filename containing '(2)' gives pour1 false.
                bool pour1 = Regex.Match(_MainVM.ActiveDoc.Filename, @"\(1\)").Success;
                bool pour2 = Regex.Match(_MainVM.ActiveDoc.Filename, @"\(2\)").Success;

                if (!(pour1 || pour2))
                {
                    isDualDeck = false;
                }

                // An empty BOM is built first; if the builder returns false no window opens.
                if (_MainVM.ActiveDoc.BOMs["Part Marks"].BOMMarkups.Count == 0)
                {
                    bool b = false;
                    if (_MainVM.ActiveDoc.GetApplcationType() == eDocApplication.XRAYDETAIL)
                    {
                        b = BOMBuilder.BuildBOMForXrayExport(BOMs["Part Marks"].BOMMarkups, fullTree, flatFullTree, FallProtectionEnts, projectNumber, markNumber, isDualDeck, pour1);
                    }
                    else
                    {
                        b = BOMBuilder.BuildBOMForNonXrayExport(BOMs["Part Marks"].BOMMarkups, _MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION), false);
                    }
                    if (!b)
                    {
                        return;
                    }
                }

                // Reconciliation runs even right after a first build; it builds again and restores
                // user state from the rows it started with.
                VerifyAndCorrectPieceBOM(fullTree, flatFullTree, FallProtectionEnts, projectNumber, markNumber, isDualDeck, pour1);

                boMWindow = new PieceBOMWindow(this);
                ItemsCount = $"Count: {BOMs["Part Marks"].BOMMarkups.Count}";
            }
            else if (docType == eDocType.SYSTEM)
            {
                boMWindow = new StructureBOMWindow();
                boMWindow.DataContext = this;

                if (BOMs["Erection Plan"].BOMMarkups.Count == 0)
                {
                    BOMBuilder.BuildEBOMForXrayExport(BOMs["Erection Plan"].BOMMarkups, _MainVM.ConnectionManager.ConnectionsByNumber, flatFullTree.Where(x => x.EntityType == eStWpcEEntityType.ASSEMBLY).ToList(), _MainVM.Settings.EBOMSettings, projectNumber, SetAreaBOM());
                }
                if (BOMs["Non BOM List"].BOMMarkups.Count == 0)
                {
                    List<XcEntity> embeds = ErectionPlanBuilder.GetFoundationEmbeds(_MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION).GetFlatTreeItems());
                    BOMBuilder.BuildCBOMForXrayExport(BOMs["Non BOM List"].BOMMarkups, embeds);
                }
                if (BOMs["Part Marks"].BOMMarkups.Count == 0)
                {
                    BOMBuilder.BuildABOMForXrayExport(BOMs["Part Marks"].BOMMarkups, flatFullTree.Where(XcUtils.IsConcreteEntity).ToList());
                }
                VerifyAndCorrectStructureBOMs(flatFullTree, projectNumber);

                // Reassigning the same tab index reruns its setter, which refills the combo box
                // and, through index 0, builds the first view now that the window and display BOMs
                // exist.
                StructureBOMTabIndex = StructureBOMTabIndex;
            }
            else
            {
                _MainVM.DisplayMessage("Unknown DocType.");
                return;
            }

            // The Closed handler resets window state; owning the window by the main window keeps
            // it above the main window.
            boMWindow.Closed += new EventHandler(OnBOMWindowClosed);
            boMWindow.Owner = System.Windows.Application.Current.MainWindow;
            boMWindow.Show();
        }

        /// <summary>
        /// Clears per-window state so the next ShowBOM starts fresh: codes are recomputed, the
        /// combo box index returns to 0 without running its setter, display lists are emptied and
        /// transparencies restored. The 'Erection Plan' check covers both display keys, which
        /// ShowBOM adds together.
        /// </summary>
        private void OnBOMWindowClosed(object sender, EventArgs e)
        {
            boMWindow = null;
            _structureBOMComboboxIndex = 0;
            codes.Clear();
            if (DisplayBOMs.ContainsKey("Erection Plan"))
            {
                DisplayBOMs["Erection Plan"].BOMMarkups.Clear();
                DisplayBOMs["Part Marks"].BOMMarkups.Clear();
                _MainVM.StateManager.RestoreTransparencies();
            }
            ShowMarkups = true;
            _MainVM.DimensionManager.ClearDimensions();
        }

        /// <summary>
        /// Sets a row's LaborMinutes from the labor settings and adds it to total. The setting is
        /// chosen by exact Code, then by TextMatches, then the 'Default' entry, which flags the row
        /// as defaulted. With no match at all, the row and total are left unchanged.
        /// </summary>
        private void AddLaborMinutes(XcBOMMarkup markup, ref double total)
        {
            double minutes = 0d;
            LaborMinutesSettingItem code = _MainVM.Settings.LaborMinutesSettings.Codes.FirstOrDefault(x => x.Code == markup.Code);
            bool defaulted = false;
            if (code == null)
            {
                code = _MainVM.Settings.LaborMinutesSettings.Codes.FirstOrDefault(x => XcUtils.TextMatches(markup.Code, x.Code, true));
            }
            if (code == null)
            {
                code = _MainVM.Settings.LaborMinutesSettings.Codes.FirstOrDefault(x => x.Code == "Default");
                defaulted = true;
            }
            if (code != null)
            {
                List<XcEntity> miscItems = _MainVM.ActiveDoc.Trees.FirstOrDefault(x => x.Style == eTreeStyle.MISC)?.GetFlatTreeItems();
                minutes = code.Minutes;
                // The laser rate replaces the normal rate when the MISC tree holds any 'xiImage'
                // item.
                bool isLaser = miscItems?.Any(x => x.ImgSource == "xiImage") ?? false;
                if (isLaser)
                {
                    minutes = code.LaserMinutes;
                }
                // A positive strand count replaces quantity as the multiplier. Example: quantity 4
                // at 2.5 minutes gives 10; 6 strands at 2.5 minutes give 15.
                int strands = markup.GetStrandCount();
                if (strands > 0)
                {
                    markup.LaborMinutes = strands * minutes;
                }
                else
                {
                    markup.LaborMinutes = markup.Quantity * minutes;
                }

                markup.IsDefaultLaborMins = defaulted;
                total += markup.LaborMinutes;
            }
        }

        public void VerifyAndCorrectPieceBOM(XcTree fullTree, List<XcEntity> flatFullTree, List<XcEntity> fallProtectionEnts, string projectNumber, string markNumber, bool isDualDeck, bool pour1)
        {
            // The snapshot is a new collection holding the same row objects, taken before the
            // builder changes BOMMarkups.
            ObservableCollection<XcBOMMarkup> originalMarkups = new ObservableCollection<XcBOMMarkup>(BOMs["Part Marks"].BOMMarkups);
            if (_MainVM.ActiveDoc.GetApplcationType() == eDocApplication.XRAYDETAIL)
            {
                BOMBuilder.BuildBOMForXrayExport(BOMs["Part Marks"].BOMMarkups, fullTree, flatFullTree, fallProtectionEnts, projectNumber, markNumber, isDualDeck, pour1);
            }
            else
            {
                BOMBuilder.BuildBOMForNonXrayExport(BOMs["Part Marks"].BOMMarkups, _MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION), true);
            }

            List<XcBOMMarkup> added = new List<XcBOMMarkup>();

            foreach (XcBOMMarkup markup in originalMarkups)
            {
                XcBOMMarkup exists = TraverseBOMMarkups(BOMs["Part Marks"].BOMMarkups.ToList(), markup.Code, markup.IsAutoGenerated);
                if (exists == null && markup.IsAutoGenerated)
                {
                    markup.IsAutoGenerated = false;
                    added.Add(markup);
                }
                if (exists != null)
                {
                    if (GeomUtils.FloatEquals(exists.Quantity, markup.Quantity))
                    {
                        // IsModified is saved and restored around these copies because
                        // Item_PropertyChanged marks the document modified on such changes, and
                        // carrying state over is not a user edit.
                        bool b = _MainVM.ActiveDoc.IsModified;
                        exists.CompleteCheck = markup.CompleteCheck;
                        exists.DraftCheck = markup.DraftCheck;
                        exists.EngCheck = markup.EngCheck;
                        _MainVM.ActiveDoc.IsModified = b;
                    }
                    bool b2 = _MainVM.ActiveDoc.IsModified;
                    exists.Markups = markup.Markups;
                    exists.RowFontColor = markup.RowFontColor;
                    _MainVM.ActiveDoc.IsModified = b2;
                }
                else
                {
                    BOMs["Part Marks"].BOMMarkups.Add(markup);
                }
            }
            if (added.Count > 0)
            {
                BOMCheckWindow window = new BOMCheckWindow(added);
                GraphicsOptionsManager.ApplyTheme(window);
                window.DataContext = this;
                // ShowDialog blocks until the user has chosen which rows to keep.
                window.ShowDialog();

                foreach (XcBOMMarkup markup in added.Where(x => !x.KeepAfterCheck))
                {
                    BOMs["Part Marks"].BOMMarkups.Remove(markup);
                }
            }

            // IsModified is restored after the labor pass, since writing LaborMinutes and
            // IsDefaultLaborMins is computed state.
            double total = 0d;
            bool temp = _MainVM.ActiveDoc.IsModified;
            foreach (XcBOMMarkup markup in BOMs["Part Marks"].BOMMarkups)
            {
                AddLaborMinutes(markup, ref total);
            }
            _MainVM.ActiveDoc.IsModified = temp;

            // Example: 150 total minutes give 2.5 hours, shown as 'Total Labor Hours: 2.5'.
            double hours = total / 60d;
            if (LaborMinutesVisibility == Visibility.Visible)
            {
                Message = "Total Labor Hours: " + hours.ToString("F1");
            }
            else
            {
                Message = string.Empty;
            }
        }

        public void VerifyAndCorrectStructureBOMs(List<XcEntity> flatFullTree, string projectNumber)
        {
            Dictionary<string, BOM> copies = new Dictionary<string, BOM>();
            foreach (BOM item in BOMs.Values)
            {
                copies.Add(item.Name, new BOM(item.Name, new ObservableCollection<XcBOMMarkup>(item.BOMMarkups)));
            }
            BOMBuilder.BuildEBOMForXrayExport(BOMs["Erection Plan"].BOMMarkups, _MainVM.ConnectionManager.ConnectionsByNumber, flatFullTree.Where(x => x.EntityType == eStWpcEEntityType.ASSEMBLY).ToList(), _MainVM.Settings.EBOMSettings, projectNumber, SetAreaBOM());

            List<XcEntity> embeds = ErectionPlanBuilder.GetFoundationEmbeds(_MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION).GetFlatTreeItems());
            BOMBuilder.BuildCBOMForXrayExport(BOMs["Non BOM List"].BOMMarkups, embeds);
            BOMBuilder.BuildABOMForXrayExport(BOMs["Part Marks"].BOMMarkups, flatFullTree.Where(XcUtils.IsConcreteEntity).ToList());

            foreach (KeyValuePair<string, BOM> pair in copies)
            {
                if (pair.Key == "Embedded Plates")
                {
                    continue;
                }
                List<XcBOMMarkup> added = new List<XcBOMMarkup>();
                foreach (XcBOMMarkup markup in pair.Value.BOMMarkups)
                {
                    XcBOMMarkup exists = TraverseBOMMarkups(BOMs[pair.Key].BOMMarkups.ToList(), markup.Code, markup.IsAutoGenerated);
                    if (exists == null && markup.IsAutoGenerated)
                    {
                        markup.IsAutoGenerated = false;
                        added.Add(markup);
                    }
                    if (exists != null)
                    {
                        if (GeomUtils.FloatEquals(exists.Quantity, markup.Quantity))
                        {
                            bool b = _MainVM.ActiveDoc.IsModified;
                            exists.CompleteCheck = markup.CompleteCheck;
                            exists.DraftCheck = markup.DraftCheck;
                            exists.EngCheck = markup.EngCheck;
                            _MainVM.ActiveDoc.IsModified = b;
                        }
                        bool b2 = _MainVM.ActiveDoc.IsModified;
                        exists.Markups = markup.Markups;
                        exists.RowFontColor = markup.RowFontColor;
                        _MainVM.ActiveDoc.IsModified = b2;
                    }
                    else
                    {
                        BOMs[pair.Key].BOMMarkups.Add(markup);
                    }
                }
                if (added.Count > 0)
                {
                    BOMCheckWindow window = new BOMCheckWindow(added);
                    GraphicsOptionsManager.ApplyTheme(window);
                    window.DataContext = this;
                    window.ShowDialog();

                    foreach (XcBOMMarkup markup in added.Where(x => !x.KeepAfterCheck))
                    {
                        BOMs[pair.Key].BOMMarkups.Remove(markup);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: a row at this level with the same Code and auto flag wins, else each
        /// row's ChildBOM is searched in order; returns the first match or null.
        /// </summary>
        private XcBOMMarkup TraverseBOMMarkups(List<XcBOMMarkup> markups, string code, bool IsAutoGenerated)
        {
            XcBOMMarkup exists = markups.FirstOrDefault(x => x.Code == code && x.IsAutoGenerated == IsAutoGenerated);
            List<XcBOMMarkup> children = markups.Where(x => x.ChildBOM.Count > 0).ToList();
            if (exists == null && children.Count > 0)
            {
                foreach (XcBOMMarkup m in children)
                {
                    exists = TraverseBOMMarkups(m.ChildBOM, code, IsAutoGenerated);
                    if (exists != null)
                    {
                        break;
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// Isolates the tree items whose ID matches a child of the selected row's linked entities;
        /// a child with no matching ID adds null to the list.
        /// </summary>
        public void Isolate()
        {
            if (_MainVM.ActiveDoc == null)
            {
                return;
            }
            List<XcEntity> full = _MainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
            List<XcEntity> selected = new List<XcEntity>();
            if (SelectedItem?.LinkedEntities != null)
            {
                foreach (XcEntity item in SelectedItem?.LinkedEntities)
                {
                    foreach (XcEntity child in item.Children)
                    {
                        selected.Add(full.FirstOrDefault(x => x.ID == child.ID));
                    }
                }
                _MainVM.TreeManager.IsolateSelection(selected);
            }
        }

        /// <summary>
        /// Adds an empty row to the BOM at position StructureBOMTabIndex in the dictionary's
        /// enumeration order, and to the display BOM at that position when there is one, so both
        /// grids show it.
        /// </summary>
        public void AddRow()
        {
            XcBOMMarkup markup = new XcBOMMarkup();
            BOMs.Values.ElementAt(StructureBOMTabIndex).BOMMarkups.Add(markup);
            if (DisplayBOMs.Values.Count > StructureBOMTabIndex)
            {
                DisplayBOMs.Values.ElementAt(StructureBOMTabIndex).BOMMarkups.Add(markup);
            }
        }

        public void DeleteRow()
        {
            if (_MainVM.ActiveDoc.SelectedBOMMarkup != null && !_MainVM.ActiveDoc.SelectedBOMMarkup.IsAutoGenerated)
            {
                BOMs.Values.ElementAt(StructureBOMTabIndex).BOMMarkups.Remove(_MainVM.ActiveDoc.SelectedBOMMarkup);
                if (DisplayBOMs.Count > StructureBOMTabIndex && DisplayBOMs.Values.ElementAt(StructureBOMTabIndex).BOMMarkups.Contains(_MainVM.ActiveDoc.SelectedBOMMarkup))
                {
                    DisplayBOMs.Values.ElementAt(StructureBOMTabIndex).BOMMarkups.Remove(_MainVM.ActiveDoc.SelectedBOMMarkup);
                }
            }
        }

        /// <summary>
        /// Rejects a mark whose full name 'FF{project} {mark}' ends with '-', e.g. project '123'
        /// and mark 'A-' give 'FF123 A-'. Also rejects a dual-deck document whose filename names a
        /// pour while its ERECTION tree has no dual-deck component. Each rejection shows a message
        /// and returns false.
        /// </summary>
        private bool ValidMarkNumber(List<XcEntity> fullTree)
        {
            XcDoc doc = _MainVM.ActiveDoc;
            if (doc == null)
            {
                _MainVM.DisplayMessage("Trying to build BOM without a document loaded!");
                return false;
            }

            string ff = "FF" + _MainVM.ActiveDoc.GetProjectNumber() + " " + XcUtils.GetPAConcreteEntity(fullTree)?.MarkNumber;
            if (ff.ToCharArray()[ff.Length - 1] == '-')
            {
                _MainVM.DisplayMessage("Part Mark is invalid. \nPart Mark cannot end with '-'. \nPlease change Part Mark number.");
                return false;
            }

            bool pour1 = Regex.Match(doc.Filename, @"\(1\)").Success;
            bool pour2 = Regex.Match(doc.Filename, @"\(2\)").Success;
            if (XcUtils.IsDualDeck(doc) && (pour1 || pour2) && StepsBuilder.GetDualDeckComponents(_MainVM.ActiveDoc.GetTree(eTreeStyle.ERECTION)).Count == 0)
            {
                _MainVM.DisplayMessage("Trying to build dual deck Part Mark without dual deck component. \nPlease recreate Piece Mark.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hooks every BOM of the active document; ShowBOM hooks BOMs it creates later one at a
        /// time.
        /// </summary>
        public void AddBOMEventHandlers()
        {
            foreach (BOM bom in BOMs.Values)
            {
                AddBOMEventHandlers(bom);
            }
        }

        public void AddBOMEventHandlers(BOM bom)
        {
            bom.BOMMarkups.CollectionChanged += BOM_CollectionChanged;
        }

        /// <summary>
        /// Only Add and Remove actions are handled, and rows already in a collection before its
        /// handler was attached get no row handler from here.
        /// </summary>
        private void BOM_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (XcBOMMarkup item in e.NewItems)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (XcBOMMarkup item in e.OldItems)
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(Item_PropertyChanged);
                }
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((sender as XcBOMMarkup).IsAutoGenerated)
            {
                if (e.PropertyName != nameof(XcBOMMarkup.Code) && e.PropertyName != nameof(XcBOMMarkup.Description) && e.PropertyName != nameof(XcBOMMarkup.NonBOM))
                {
                    _MainVM.ActiveDoc.IsModified = true;
                }
            }
            else
            {
                _MainVM.ActiveDoc.IsModified = true;
            }
        }

        /// <summary>
        /// Writes the current view to a new Excel workbook: header row 1, the chosen property
        /// columns, then CustomData columns, with rows from row 2. Piece documents export 'Part
        /// Marks'; system documents export the full or display BOM for the current tab and combo
        /// box. The part-mark tab also gets one sheet per code with per-zone counts.
        /// </summary>
        public void Export()
        {
            BOM currentBOM = null;

            // Reflection lists XcBOMMarkup's public properties; First throws
            // InvalidOperationException if any named property is absent.
            List<PropertyInfo> exportProps = typeof(XcBOMMarkup).GetProperties().ToList();
            exportProps.Remove(exportProps.First(x => x.Name == "IsSelected"));
            exportProps.Remove(exportProps.First(x => x.Name == "IsAutoGenerated"));
            exportProps.Remove(exportProps.First(x => x.Name == "SelectionIndex"));
            exportProps.Remove(exportProps.First(x => x.Name == "MergeBOM"));
            exportProps.Remove(exportProps.First(x => x.Name == "Mods"));
            exportProps.Remove(exportProps.First(x => x.Name == "ModificationsString"));
            exportProps.Remove(exportProps.First(x => x.Name == "DisplayQuantity"));
            exportProps.Remove(exportProps.First(x => x.Name == "ChildBOM"));
            PropertyInfo markupsProperty = exportProps.First(x => x.Name == "Markups");
            PropertyInfo partmarkCheck = exportProps.First(x => x.Name == "DraftCheck");
            PropertyInfo drawingCheck = exportProps.First(x => x.Name == "EngCheck");
            PropertyInfo codeProperty = exportProps.First(x => x.Name == "Code");
            PropertyInfo colorProperty = exportProps.First(x => x.Name == "RowFontColor");
            PropertyInfo minsProperty = exportProps.First(x => x.Name == "LaborMinutes");
            PropertyInfo defaultMinsProperty = exportProps.First(x => x.Name == "IsDefaultLaborMins");
            PropertyInfo eb_completechecked = exportProps.First(x => x.Name == "CompleteCheck");
            PropertyInfo keepMarkCheck = exportProps.First(x => x.Name == "KeepAfterCheck");
            // The list is rebuilt in a fixed order that becomes the Excel column order: Markups,
            // DraftCheck, EngCheck, Code, RowFontColor, LaborMinutes, IsDefaultLaborMins,
            // CompleteCheck, KeepAfterCheck.
            exportProps.Clear();
            exportProps.Add(markupsProperty);
            exportProps.Add(partmarkCheck);
            exportProps.Add(drawingCheck);
            exportProps.Add(codeProperty);
            exportProps.Add(colorProperty);
            exportProps.Add(minsProperty);
            exportProps.Add(defaultMinsProperty);
            exportProps.Add(eb_completechecked);
            exportProps.Add(keepMarkCheck);

            if (_MainVM.ActiveDoc.GetDocType() == eDocType.PIECE)
            {
                currentBOM = BOMs["Part Marks"];
                if (!ShowMarkups)
                {
                    exportProps.Remove(markupsProperty);
                    exportProps.Remove(partmarkCheck);
                    exportProps.Remove(drawingCheck);
                    exportProps.Remove(keepMarkCheck);
                }
            }
            else if (_MainVM.ActiveDoc.GetDocType() == eDocType.SYSTEM)
            {
                // System documents never export CompleteCheck or LaborMinutes.
                exportProps.Remove(eb_completechecked);
                exportProps.Remove(minsProperty);
                switch (StructureBOMTabIndex)
                {
                    case 0:
                        currentBOM = BOMs["Erection Plan"];
                        switch (StructureBOMComboboxIndex)
                        {
                            case 0:
                                if (!ShowMarkups)
                                {
                                    exportProps.Remove(markupsProperty);
                                    exportProps.Remove(partmarkCheck);
                                    exportProps.Remove(drawingCheck);
                                    exportProps.Remove(keepMarkCheck);
                                }
                                break;
                            case 1:
                                exportProps.Remove(keepMarkCheck);
                                exportProps.Remove(partmarkCheck);
                                exportProps.Remove(drawingCheck);
                                exportProps.Remove(markupsProperty);
                                break;
                            case 2:
                                exportProps.Remove(keepMarkCheck);
                                exportProps.Remove(partmarkCheck);
                                exportProps.Remove(drawingCheck);
                                exportProps.Remove(markupsProperty);
                                // Index 2 exports the filtered display rows instead of the full
                                // erection BOM.
                                currentBOM = DisplayBOMs["Erection Plan"];
                                break;
                            case 3:
                                exportProps.Remove(keepMarkCheck);
                                exportProps.Remove(partmarkCheck);
                                exportProps.Remove(drawingCheck);
                                exportProps.Remove(markupsProperty);
                                break;
                        }
                        break;
                    case 1:
                        currentBOM = BOMs["Non BOM List"];
                        break;
                    case 2:
                        if (!ShowMarkups)
                        {
                            exportProps.Remove(markupsProperty);
                            exportProps.Remove(partmarkCheck);
                            exportProps.Remove(drawingCheck);
                            exportProps.Remove(keepMarkCheck);
                        }
                        currentBOM = DisplayBOMs["Part Marks"];
                        break;
                    default:
                        break;
                }
            }
            else
            {
                return;
            }

            // An unset or empty BOM, e.g. a tab index outside 0 to 2, stops with a message.
            if (currentBOM == null || currentBOM.BOMMarkups.Count < 1)
            {
                _MainVM.DisplayMessage("BOM is empty and cannot be exported to excel. \nPlease add at least one markup and retry export.");
                return;
            }
            try
            {
                // Creates the COM object for a fixed class ID, casts it to the Excel Application
                // interface and adds a workbook whose active sheet takes the data.
                Microsoft.Office.Interop.Excel.Application myExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                myExcel.Workbooks.Add();
                Excel.Worksheet mySheet = myExcel.ActiveSheet as Excel.Worksheet;
                if (mySheet == null)
                {
                    return;
                }

                int column = 1;
                SetColumnNames(exportProps, mySheet, ref column);

                int row = 2;
                // CustomData columns are written only when the first row has CustomData, and start
                // at the column after the property headers.
                if (currentBOM.BOMMarkups.First().CustomData.Count > 0)
                {
                    AddExcelCustomData(currentBOM, mySheet, ref column, ref row);
                }

                // Row is reset because AddExcelCustomData moves down the rows for each column;
                // property values then fill the same rows from column 1.
                row = 2;
                BuildExcelRow(currentBOM, exportProps, mySheet, ref row, true);

                // The part-mark tab adds sheets without the markup and check columns.
                if (StructureBOMTabIndex == 2)
                {
                    mySheet.Name = "Erection InventoryList";
                    exportProps.Remove(markupsProperty);
                    exportProps.Remove(drawingCheck);
                    exportProps.Remove(partmarkCheck);
                    exportProps.Remove(keepMarkCheck);

                    foreach (string code in codes)
                    {
                        mySheet = myExcel.Sheets.Add() as Excel.Worksheet;
                        if (mySheet == null)
                        {
                            return;
                        }
                        mySheet.Name = code;
                        column = 1;
                        row = 1;
                        // Rows with a nonzero count for the code are copied with only Code,
                        // Quantity, Description, NonBOM and the auto flag, so their CustomData
                        // holds just the zone counts added below. A code with no such rows leaves
                        // its new sheet blank.
                        List<XcBOMMarkup> markups = BOMs["Part Marks"].BOMMarkups.Where(x => x.CustomData.ContainsKey(code) && x.CustomData[code] != "0").ToList();
                        if (markups.Count == 0)
                        {
                            continue;
                        }
                        BOM tempBOM = new BOM();
                        tempBOM.Name = "Part Marks";
                        foreach (XcBOMMarkup markup in markups)
                        {
                            XcBOMMarkup temp = new XcBOMMarkup(markup.Code, markup.Quantity, markup.Description, markup.NonBOM, markup.IsAutoGenerated);
                            temp.DisplayQuantity = temp.Quantity;
                            tempBOM.BOMMarkups.Add(temp);
                        }
                        foreach (XcEntity zone in _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.ImgSource == "Zone"))
                        {
                            List<XcEntity> flatzone = zone.GetAllChildren().Where(x => x.EntityType == eStWpcEEntityType.PART).ToList();
                            // The key starts with 'BOMID: ' and ends with ' BOM Count - ' plus the
                            // zone name; AddExcelCustomData splits on that separator and uses the
                            // last part as the header.
                            string i = $"BOMID: {" BOM Count - "}{zone.Guid}{" BOM Count - "}{zone.TreeName}";
                            foreach (XcBOMMarkup markup in tempBOM.BOMMarkups)
                            {
                                int count = flatzone.Count(x => x.GetCode() == markup.Code);
                                markup.CustomData.Add(i, count.ToString());
                            }
                        }

                        SetColumnNames(exportProps, mySheet, ref column);
                        row = 2;
                        AddExcelCustomData(tempBOM, mySheet, ref column, ref row);
                        row = 2;
                        BuildExcelRow(tempBOM, exportProps, mySheet, ref row, false);
                    }

                    // Each sheet is moved after the current last one, working down, which reverses
                    // the sheet order. Example: [A, B, C] becomes [A, C, B] and then [C, B, A];
                    // the first sheet is then activated.
                    int sheetCount = myExcel.Worksheets.Count;
                    Microsoft.Office.Interop.Excel.Worksheet lastWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)myExcel.Worksheets[sheetCount];
                    for (int i = sheetCount - 1; i >= 1; --i)
                    {
                        lastWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)myExcel.Worksheets[sheetCount];

                        var currentWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)myExcel.Worksheets[i];

                        currentWorksheet.Move(System.Type.Missing, lastWorksheet);
                    }
                    myExcel.ActiveWorkbook.Sheets[1].Activate();
                }
                // The workbook is shown in Excel rather than saved to a file.
                myExcel.Visible = true;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception carrying only the message text.
                throw new Exception("Error occurred in BOMManager.Export: " + e.Message);
            }
        }

        /// <summary>
        /// Writes header row 1 and advances column once per property even when no header text is
        /// set, so headers stay aligned with BuildExcelRow's values; RowFontColor,
        /// IsDefaultLaborMins and KeepAfterCheck get empty headers.
        /// </summary>
        private void SetColumnNames(List<PropertyInfo> properties, Excel.Worksheet worksheet, ref int column)
        {
            foreach (PropertyInfo property in properties)
            {
                string name = property.Name;
                
                switch (name)
                {
                    case "CompleteCheck":
                        worksheet.Cells[1, column] = "Complete";
                        break;
                    case "DraftCheck":
                        worksheet.Cells[1, column] = "Part Mark Check";
                        break;
                    case "EngCheck":
                        worksheet.Cells[1, column] = "Drawing Check";
                        break;
                    case "DisplayQuantity":
                        worksheet.Cells[1, column] = "Quantity";
                        break;
                    case "LaborMinutes":
                        worksheet.Cells[1, column] = "Labor Minutes";
                        break;
                    case "Code":
                    case "Description":
                    case "Markups":
                    case "NonBOM":
                        worksheet.Cells[1, column] = name;
                        break;
                }
                column++;
            }
        }

        /// <summary>
        /// For combo box index 1, 2 or 3, writes one column per zone, visible drone-inventory item
        /// or area set, taking each row's first CustomData entry whose key contains the zone Guid
        /// or area name. Otherwise, on the part-mark tab, writes one column per CustomData key of
        /// the first row.
        /// </summary>
        private void AddExcelCustomData(BOM bom, Excel.Worksheet mySheet, ref int column, ref int row)
        {
            if (StructureBOMComboboxIndex == 1 || StructureBOMComboboxIndex == 2 || StructureBOMComboboxIndex == 3)
            {
                if (StructureBOMComboboxIndex == 1)
                {
                    foreach (XcEntity zone in _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.ImgSource == "Zone").ToList())
                    {
                        mySheet.Cells[1, column] = zone.TreeName;
                        string id = zone.Guid.ToString();
                        var cd = bom.BOMMarkups[0].CustomData.FirstOrDefault(x => x.Key.Contains(id));
                        // The header is written first, but the column advances only when the first
                        // row has a non-empty value for it, so a header with no data is
                        // overwritten by the next one.
                        if (!string.IsNullOrEmpty(cd.Value))
                        {
                            foreach (XcBOMMarkup markup in bom.BOMMarkups)
                            {
                                mySheet.Cells[row, column] = markup.CustomData.FirstOrDefault(x => x.Key.Contains(id)).Value;
                                row++;
                            }
                            row = 2;
                            column++;
                        }
                    }
                }
                if (StructureBOMComboboxIndex == 2)
                {
                    foreach (XcEntity zone in _MainVM.ActiveDoc.GetTree(eTreeStyle.DRONE_INVENTORY).Items.Where(x => x.IsVisibleInTree).Reverse())
                    {
                        mySheet.Cells[1, column] = zone.TreeName;
                        string id = zone.Guid.ToString();
                        var cd = bom.BOMMarkups[0].CustomData.FirstOrDefault(x => x.Key.Contains(id));
                        if (!string.IsNullOrEmpty(cd.Value))
                        {
                            foreach (XcBOMMarkup markup in bom.BOMMarkups)
                            {
                                mySheet.Cells[row, column] = markup.CustomData.FirstOrDefault(x => x.Key.Contains(id)).Value;
                                row++;
                            }
                            row = 2;
                            column++;
                        }
                    }
                }
                if (StructureBOMComboboxIndex == 3)
                {
                    var boms = SetAreaBOM();
                    foreach (BOMAreaSet ab in boms)
                    {
                        string id = ab.name;
                        mySheet.Cells[1, column] = id;
                        var cd = bom.BOMMarkups[0].CustomData.FirstOrDefault(x => x.Key.Contains(id));
                        if (!string.IsNullOrEmpty(cd.Value))
                        {
                            foreach (XcBOMMarkup markup in bom.BOMMarkups)
                            {
                                mySheet.Cells[row, column] = markup.CustomData.FirstOrDefault(x => x.Key.Contains(id)).Value;
                                row++;
                            }
                            row = 2;
                            column++;
                        }
                    }
                }
            }
            else if (StructureBOMTabIndex == 2)
            {
                // Keys ending in 'F' are skipped, and rows lacking a key get '0'.
                foreach (var cd in bom.BOMMarkups[0].CustomData)
                {
                    if (!cd.Key.EndsWith("F"))
                    {
                        mySheet.Cells[1, column] = cd.Key;
                        if (cd.Key.StartsWith("BOMID: "))
                        {
                            // Example: the key 'BOMID:  BOM Count - {guid} BOM Count - Zone 1' is
                            // headed 'Zone 1'.
                            mySheet.Cells[1, column] = cd.Key.Split(new[] { " BOM Count - " }, StringSplitOptions.None).Last();
                        }

                        foreach (XcBOMMarkup markup in bom.BOMMarkups)
                        {
                            if (markup.CustomData.ContainsKey(cd.Key))
                            {
                                mySheet.Cells[row, column] = markup.CustomData[cd.Key];
                            }
                            else
                            {
                                mySheet.Cells[row, column] = "0";
                            }
                            row++;
                        }

                        row = 2;
                        column++;
                    }
                }
            }
        }

        private void BuildExcelRow(BOM bom, List<PropertyInfo> properties, Excel.Worksheet mySheet, ref int row, bool AutoGenerated = false)
        {
            if (AutoGenerated)
            {
                foreach (XcBOMMarkup markup in bom.BOMMarkups)
                {
                    int column = 1;
                    if (!markup.IsAutoGenerated)
                    {
                        continue;
                    }

                    foreach (PropertyInfo property in properties)
                    {
                        mySheet.Cells[row, column] = property.GetValue(markup).ToString();
                        column++;
                    }

                    row++;
                }

                mySheet.Cells[row, 5] = "Manual Markups";
                row++;

                foreach (XcBOMMarkup markup in bom.BOMMarkups)
                {
                    int column = 1;
                    if (markup.IsAutoGenerated)
                    {
                        continue;
                    }

                    foreach (PropertyInfo property in properties)
                    {
                        mySheet.Cells[row, column] = property.GetValue(markup).ToString();
                        column++;
                    }

                    row++;
                }
            }
            else
            {
                foreach (XcBOMMarkup markup in bom.BOMMarkups)
                {
                    int column = 1;

                    foreach (PropertyInfo property in properties)
                    {
                        mySheet.Cells[row, column] = property.GetValue(markup).ToString();
                        column++;
                    }

                    row++;
                }
            }
        }

        /// <summary>
        /// Lists connections with no erection settings entry for the project and entries with no
        /// erection material, sorted alphabetically, in a modal window owned by the BOM window.
        /// </summary>
        private void MaterialCheck()
        {
            List<XcPlateConnection> missingConnections = new List<XcPlateConnection>();
            List<EBOMSettingsConnection> missingMaterials = new List<EBOMSettingsConnection>();
            foreach (KeyValuePair<string, XcPlateConnection> oldConnection in _MainVM.ConnectionManager.ConnectionsByNumber)
            {
                EBOMSettingsConnection overridenConnection = _MainVM.Settings.EBOMSettings.FindConnection(oldConnection.Value.ConnectionNumber, _MainVM.ActiveDoc.GetProjectNumber());
                if (overridenConnection == null)
                {
                    missingConnections.Add(oldConnection.Value);
                    continue;
                }
                if (overridenConnection.ErectionMaterial.Count == 0)
                {
                    missingMaterials.Add(overridenConnection);
                }
            }

            List<string> strings = new List<string>();
            foreach (XcPlateConnection o in missingConnections)
            {
                strings.Add(o.ConnectionNumber + " is missing from Erection Settings.");
            }
            foreach (EBOMSettingsConnection o in missingMaterials)
            {
                strings.Add(o.Id + " is missing an erection material.");
            }
            strings = strings.OrderBy(x => x).ToList();
            ListWindow window = new ListWindow();
            GraphicsOptionsManager.ApplyTheme(window);
            window.Owner = boMWindow;
            window.Items = strings;
            window.Header = "Erection Code Material Check:";
            window.Title = "Material Check";
            window.ShowDialog();
        }

        /// <summary>
        /// One stored BOM area volume: a polygon with top and bottom values along the axis named by
        /// axis.
        /// </summary>
        public struct BOMArea
        {
            public List<XcVector3> polygon;
            public float top;
            public float bottom;
            public string axis;
        }

        /// <summary>
        /// All areas that share one tree name; name also heads the area's grid column and
        /// CustomData key.
        /// </summary>
        public struct BOMAreaSet
        {
            public string name;
            public List<BOMArea> areas;
        }

        /// <summary>
        /// Collects the BOM area of every CRANE-tree item carrying a 'BOM Area' key and groups them
        /// into sets by tree name, in order of first appearance. Example: two items named 'North'
        /// give one set 'North' with two areas.
        /// </summary>
        private List<BOMAreaSet> SetAreaBOM()
        {
            List<XcEntity> zones = _MainVM.ActiveDoc.GetTree(eTreeStyle.CRANE).GetFlatTreeItems().Where(x => x.CustomData.ContainsKey("BOM Area")).ToList();
            List<BOMAreaSet> addedAreas = new List<BOMAreaSet>();
            foreach (XcEntity zone in zones)
            {
                string v = zone.CustomData["BOM Area Polygon"];
                string t = zone.CustomData["BOM Area Top"];
                string b = zone.CustomData["BOM Area Bottom"];
                string axis = zone.CustomData["BOM Area Normal"];
                List<XcVector3> polygon = CustomDataUtils.DeserializeVector3(v, "XYZLABEL");
                float top = float.Parse(t);
                float bottom = float.Parse(b);
                BOMArea area = new BOMArea();
                area.top = top;
                area.bottom = bottom;
                area.polygon = polygon;
                area.axis = axis;
                string areaName = zone.TreeName;
                BOMAreaSet? existing = null;
                foreach (BOMAreaSet area1 in addedAreas)
                {
                    if (area1.name == areaName)
                    {
                        existing = area1;
                    }
                }
                if (existing != null)
                {
                    // The set is a struct copy, but areas is a shared list reference, so the area
                    // lands in the set stored in addedAreas.
                    existing.Value.areas.Add(area);
                    continue;
                }
                BOMAreaSet o = new BOMAreaSet();
                o.name = areaName;
                o.areas = new List<BOMArea>();
                o.areas.Add(area);
                addedAreas.Add(o);
            }

            return addedAreas;
        }
    }
}
