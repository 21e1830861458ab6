/*
 * Builds and manages the building grids shown in the scene for the active document. When the
 * active document changes, all grid state is cleared and a Z datum is read from the IFC grid
 * presentation layer. Plan (iso) grids are then rebuilt from the spatial tree, along with two
 * vertical grids for elevation views and chain dimensions for the lowest level. Camera rotations
 * and settings changes decide which iso or vertical grids are visible. Mouse handlers let the user
 * drag grid line ends and bubble text, and the change is copied to matching points on other grids.
 * Each finished drag appends a record to the document's grid-edit custom data, and
 * LoadGridTextPositions replays those records whenever the grids are rebuilt.
 */
using Fluent;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Derives from ManagerBase, which supplies _mainVM, FirePropertyChanged and the mouse hooks
    /// overridden below; every method here reaches the scene, settings and active document through
    /// _mainVM.
    /// </summary>
    public class GridManager : ManagerBase
    {

        #region Constant Strings

        public const string GRID_DRAG_NODE = "GridDragNode";

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds the iso grids and the two vertical grids; it is hit-testable so OnDragStart and
        /// OnMouseClick can pick grid text and lines from it.
        /// </summary>
        private XcLayer _gridLayer = new XcLayer();
        /// <summary>
        /// Registered with the scene and cleared on each active-document change; nothing else in
        /// this class adds geometry to it.
        /// </summary>
        private XcLayer _gridEditLayer = new XcLayer();
        /// <summary>
        /// Holds the single drag node placed over a clicked grid text; it is hit-testable so
        /// OnDragStart can find that node and start a text drag.
        /// </summary>
        private XcLayer _gridDragLayer = new XcLayer();
        /// <summary>
        /// Receives the red snap marker and dashed guide lines during a line drag; hit testing is
        /// turned off so the preview never intercepts picks.
        /// </summary>
        private XcLayer _gridPreviewLayer = new XcLayer();
        private bool _showGrid;
        private bool _showGridDimensions;
        /// <summary>
        /// Plan grids built from the IFC model, re-sorted by the Z of their first line's first
        /// point after every CreateGrids pass, so index 0 is the lowest level.
        /// </summary>
        private List<XcGrid> _isoGrids = new List<XcGrid>();
        /// <summary>
        /// The grid whose extents centre has the smallest Z; it seeds the vertical grids, the
        /// dimensions and the X and Y line lists below.
        /// </summary>
        private XcGrid _lowestGrid;
        /// <summary>
        /// Lines of every grid tied for the lowest level that IsXAxisLine classes as X lines; each
        /// of their points becomes a vertical line in _verticalXGrid.
        /// </summary>
        private List<XcGridLine> _lowestGridXLines = new List<XcGridLine>();
        /// <summary>
        /// The remaining lowest-level lines, including any with fewer than two points; their points
        /// become vertical lines in _verticalYGrid.
        /// </summary>
        private List<XcGridLine> _lowestGridYLines = new List<XcGridLine>();
        private List<XcChainDimension> _gridDimensions = new List<XcChainDimension>();
        /// <summary>
        /// Elevation grid shown only in WEST and EAST views; null until CreateVerticalGrids runs,
        /// which makes CheckForVerticalGrids return early.
        /// </summary>
        private XcGrid _verticalXGrid;
        /// <summary>
        /// Elevation grid shown only in NORTH and SOUTH views; it is created, replaced and tested
        /// together with _verticalXGrid.
        /// </summary>
        private XcGrid _verticalYGrid;
        /// <summary>
        /// Z of the IFC grid origin point; null when the grid layer assignment is missing or its
        /// first item is not a Cartesian point, and then level names carry no height.
        /// </summary>
        private float? _datumZLevel;
        /// <summary>
        /// When non-null, only this iso grid is visible in top and iso views; null shows every
        /// level.
        /// </summary>
        private XcGrid _showOnlyGrid;
        /// <summary>
        /// Set on a left-button drag start, even when nothing is hit, and cleared on drag end;
        /// OnMouseMove does nothing while it is false.
        /// </summary>
        private bool _isDraggingGrid;
        /// <summary>
        /// The grid, line and end index being dragged, plus the matching items on other grids that
        /// move with it; it outlives OnDragEnd so a later double-click can reset its bubble
        /// offsets.
        /// </summary>
        private GridDragItem _gridDragItem;
        /// <summary>
        /// Set when a drag starts on a bubble drag node; when non-null, mouse moves shift bubble
        /// text instead of the line end.
        /// </summary>
        private XcPoint _gridTextDragBubble;
        private ObservableCollection<XcGrid> _gridLevels = new ObservableCollection<XcGrid>();
        private ObservableCollection<string> _gridLevelNames = new ObservableCollection<string>();

        #endregion

        #region Events

        /// <summary>
        /// Raised by OnDragEnd with the drag item as sender; the constructor subscribes
        /// GridManager_GridDragged so each finished drag is written to the document.
        /// </summary>
        public event EventHandler GridDragged;

        #endregion

        #region Commands

        private Command _showGridCommand;
        private Command _showGridDimsCommand;

        public Command ShowGridCommand
        {
            get { return _showGridCommand; }
            set { _showGridCommand = value; }
        }

        public Command ShowGridDimsCommand
        {
            get { return _showGridDimsCommand; }
            set { _showGridDimsCommand = value; }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Hiding the grid first hides the dimensions. This cannot recurse, because the dimensions
        /// setter only forces the grid on when it is given true. Every assignment refreshes and
        /// raises the property change, even when the value does not change.
        /// </summary>
        public bool ShowGrid
        {
            get => _showGrid;
            set
            {
                if (!value && ShowGridDimensions)
                    ShowGridDimensions = false;
                _showGrid = value;
                _gridLayer.IsVisible = value;
                _mainVM.Refresh();
                FirePropertyChanged(StringLiterals.ShowGrid);
            }
        }

        /// <summary>
        /// Turning dimensions on forces the grid on, since dimensions without their grid would
        /// float alone; the nested ShowGrid(true) call leaves the dimensions untouched, so the
        /// calls end there.
        /// </summary>
        public bool ShowGridDimensions
        {
            get => _showGridDimensions;
            set
            {
                if (value && !ShowGrid)
                    ShowGrid = true;
                _showGridDimensions = value;
                // The folder may not exist yet; the flag is still kept, and CreateGridDimensions
                // applies it to the folder when it creates one.
                var gridDimFolder = GetGridDimensionsFolder();
                if (gridDimFolder != null)
                    gridDimFolder.IsVisible = value;
                _mainVM.Refresh();
                FirePropertyChanged(StringLiterals.ShowGridDims);
            }
        }

        /// <summary>
        /// Assigning a filter grid reapplies visibility at once through CheckForVerticalGrids,
        /// which does nothing until the vertical grids exist.
        /// </summary>
        public XcGrid ShowOnlyGrid
        {
            get { return _showOnlyGrid; }
            set
            {
                _showOnlyGrid = value;
                CheckForVerticalGrids();
            }
        }

        public XcLayer GridLayer => _gridLayer;

        public List<XcGrid> IsoGrids => _isoGrids;

        public XcGrid LowestGrid => _lowestGrid;

        public List<XcGridLine> LowestGridXLines => _lowestGridXLines;

        public List<XcGridLine> LowestGridYLines => _lowestGridYLines;

        public List<XcChainDimension> GridDimensions => _gridDimensions;

        public float? DatumZLevel => _datumZLevel;

        public ObservableCollection<XcGrid> GridLevels { get => _gridLevels; set => _gridLevels = value; }

        /// <summary>
        /// The setter is private because the list is replaced as a whole on every document change;
        /// the GridLevelName notification that follows tells bindings to re-read it.
        /// </summary>
        public ObservableCollection<string> GridLevelNames
        {
            get => _gridLevelNames;
            private set => _gridLevelNames = value; 
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Registers the four grid layers with the scene before wiring callbacks, so the
        /// document-change handler always finds them in place. The edit layer keeps its default
        /// hit-test setting.
        /// </summary>
        public GridManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            _mainVM.Scene.AddLayer(StringLiterals.MeasureLayers.LAYER_GRID, _gridLayer);
            _mainVM.Scene.AddLayer(StringLiterals.MeasureLayers.LAYER_GRID_EDIT, _gridEditLayer);
            _gridLayer.HitTestEnabled = true;
            _mainVM.Scene.AddLayer(StringLiterals.MeasureLayers.LAYER_GRID_PREVIEW, _gridPreviewLayer);
            _gridPreviewLayer.HitTestEnabled = false;
            _mainVM.Scene.AddLayer(StringLiterals.MeasureLayers.LAYER_GRID_DRAG, _gridDragLayer);
            _gridDragLayer.HitTestEnabled = true;
            SetupCallbacks();
            // The class listens to its own event so that persisting edits stays decoupled from the
            // mouse handlers that raise it.
            GridDragged += GridManager_GridDragged;
            // Both ribbon commands simply invert the matching property, so the property setters'
            // coupling rules apply to button clicks too.
            ShowGridCommand = Command.CreateNew(
                ShowGridClick, StringLiterals.Commands.CMD_SHOW_GRID, StringLiterals.Commands.CMD_SHOW_GRID_ID,
                StringLiterals.Commands.CMD_SHOW_GRID_DESC, StringLiterals.Commands.CMD_SHOW_GRID_HELP_KEY,
                eCommandLocation.ActionsRibbon);
            ShowGridDimsCommand = Command.CreateNew(
                ShowGridDimsClick, StringLiterals.Commands.CMD_SHOW_GRID_DIMS, StringLiterals.Commands.CMD_SHOW_GRID_DIMS_ID,
                StringLiterals.Commands.CMD_SHOW_GRID_DIMS_DESC, StringLiterals.Commands.CMD_SHOW_GRID_DIMS_HELP_KEY,
                eCommandLocation.ActionsRibbon);
        }

        /// <summary>
        /// These handlers are attached once for the manager's lifetime: document changes rebuild
        /// everything, rotations swap iso and elevation grids, and settings changes reapply
        /// filters.
        /// </summary>
        private void SetupCallbacks()
        {
            _mainVM.PropertyChanged += _mainVM_PropertyChanged;
            _mainVM.ViewManager.RotationFinished += ViewManager_RotationFinished;
            _mainVM.SettingsChanged += _mainVM_SettingsChanged;
        }

        /// <summary>
        /// Restricts display to the lowest level when the user setting hides other levels and a
        /// document is open; otherwise it clears the filter. Only the lowest grid gets the
        /// edge-bubble setting, and AlwaysRebuild is not updated here as SetLowestGrid does.
        /// </summary>
        private void _mainVM_SettingsChanged(object sender, EventArgs e)
        {
            if (_mainVM.ActiveDoc != null && !_mainVM.Settings.UserSettings.ShowAllGridLevels)
            {
                ShowOnlyGrid = LowestGrid;
            }
            else
            {
                ShowOnlyGrid = null;
            }
            if (LowestGrid != null)
            {
                LowestGrid.ShowOffscreenBubbles = _mainVM.Settings.UserSettings.ShowGridBubblesAtEdge;
            }
        }

        /// <summary>
        /// Only ActiveDoc changes matter. All cached grid state is cleared first, because
        /// UpdateGridLayer and SetLowestGrid add to the lists and seed from a null _lowestGrid. The
        /// datum and timestamp are then handled before the rebuild, so LoadGridTextPositions only
        /// sees edits that survived the timestamp check.
        /// </summary>
        private void _mainVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringLiterals.ActiveDoc)
            {
                _gridLayer.Clear();
                _gridEditLayer.Clear();
                _gridPreviewLayer.Clear();
                _isoGrids.Clear();
                _lowestGrid = null;
                _lowestGridXLines.Clear();
                _lowestGridYLines.Clear();
                _gridDimensions.Clear();
                _verticalXGrid = null;
                _verticalYGrid = null;
                _datumZLevel = null;
                GridLevels.Clear();

                if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.IfcDoc != null)
                {
                    //Get the Z datum level
                    IfcPresentationLayerAssignment gridIfcPresLayer = _mainVM.ActiveDoc.IfcDoc.InstancesOfType(typeof(IfcPresentationLayerAssignment)).FirstOrDefault(a =>
                        (a as IfcPresentationLayerAssignment)?.Name.Value == StringLiterals.IFC_GRIDS) as IfcPresentationLayerAssignment;
                    // The layer assignment named IFC_GRIDS is expected to carry the grid origin as
                    // its first assigned item; any other item type leaves the datum null.
                    if (gridIfcPresLayer != null)
                    {
                        IfcCartesianPoint originPt = (gridIfcPresLayer.AssignedItems.Count > 0 ?
                            gridIfcPresLayer.AssignedItems[0] : null) as IfcCartesianPoint;
                        if (originPt != null)
                        {
                            // A full vector is built, but only its Z is kept as the datum used for
                            // the level heights in GetGridNamesAndZValues.
                            XcVector3 datumOriginLocation = new XcVector3((float)originPt.Coordinates[0].Value,
                                (float)originPt.Coordinates[1].Value, (float)originPt.Coordinates[2].Value);
                            _datumZLevel = datumOriginLocation.Z;
                        }
                    }

                    //Update ifc timestamp if different
                    if (_mainVM.ActiveDoc.IfcDoc != null)
                    {
                        // The IFC file header timestamp is compared with the one stored in the
                        // document. When they differ, the stored grid edits are dropped because
                        // they were recorded against a different IFC file. A document that has no
                        // stored timestamp yet records it, and both paths mark the document
                        // modified.
                        string timeStamp = _mainVM.ActiveDoc.IfcDoc.FileName.TimeStamp;
                        if (_mainVM.ActiveDoc.CustomData.ContainsKey(StringLiterals.DocData.CD_IFC_TimeStamp))
                        {
                            if (_mainVM.ActiveDoc.CustomData[StringLiterals.DocData.CD_IFC_TimeStamp] != timeStamp)
                            {
                                if (_mainVM.ActiveDoc.CustomData.ContainsKey(StringLiterals.DocData.CD_GridEdits))
                                {
                                    _mainVM.ActiveDoc.CustomData.Remove(StringLiterals.DocData.CD_GridEdits);
                                }
                                _mainVM.ActiveDoc.CustomData[StringLiterals.DocData.CD_IFC_TimeStamp] = timeStamp;
                                _mainVM.ActiveDoc.IsModified = true;
                            }
                        }
                        else
                        {
                            _mainVM.ActiveDoc.CustomData[StringLiterals.DocData.CD_IFC_TimeStamp] = timeStamp;
                            _mainVM.ActiveDoc.IsModified = true;
                        }
                    }
                }
                // Listeners are told the grid layer changed before it is refilled; the rebuild
                // below then runs the whole creation pipeline.
                FirePropertyChanged(StringLiterals.GridManager_GridLayer);
                UpdateGridLayer();
                if (_mainVM.ActiveDoc != null)
                {
                    // GridLevels collects one entry per distinct grid name, skipping grids without
                    // lines. If two iso grids share a name, the lower one wins because _isoGrids
                    // is sorted by Z.
                    foreach (XcGrid grid in _isoGrids)
                    {
                        bool notPresent = GridLevels.All(a => a.Name != grid.Name);
                        if (grid.GridLines.Count > 0 && notPresent)
                        {
                            GridLevels.Add(grid);
                        }
                    }
                }

                // The names are built after GridLevels is filled, because the datum-less branch of
                // GetGridNamesAndZValues reads GridLevels.
                GridLevelNames = new ObservableCollection<string>(GetGridNamesAndZValues());

                FirePropertyChanged(StringLiterals.GridLevelName);
            }
        }

        /// <summary>
        /// Camera rotations can change the view class, for example from ISO to NORTH, so visibility
        /// and text orientation are recomputed when a rotation finishes.
        /// </summary>
        private void ViewManager_RotationFinished(object sender, EventArgs e)
        {
            CheckForVerticalGrids();
        }
        #endregion

        #region Open Operations
        /// <summary>
        /// Recreates the vertical grids.
        /// </summary>
        public void UpdateVerticalGrids()
        { 
            // Removing the old vertical grids is required because CreateVerticalGrids always adds
            // two new grids to the layer; without it, copies would pile up. Saved edits and
            // visibility are not reapplied here.
            _gridLayer.Geometry.Remove(_verticalXGrid);
            _gridLayer.Geometry.Remove(_verticalYGrid);
            _verticalXGrid = null;
            _verticalYGrid = null;
            CreateVerticalGrids();
        }
        /// <summary>
        /// Shows the iso grids or the vertical grids depending on the current view.
        /// </summary>
        private void CheckForVerticalGrids()
        {
            // Returns until iso grids and both vertical grids exist, so no branch below touches a
            // null grid.
            if (_isoGrids.Count < 1 || _verticalXGrid == null || _verticalYGrid == null)
                return;
            eView view = CamUtils.GetViewType(_mainVM.Scene.ActiveCamera);
            switch (view)
            {
                // In elevation views the iso grids are hidden and only the vertical grid facing
                // the camera is shown. The text right vector flips between opposite views, +X for
                // NORTH and -X for SOUTH, while down stays -Z.
                case eView.NORTH:
                    _verticalYGrid.SetTextOrientation(XcVector3.UnitX, -XcVector3.UnitZ);
                    _verticalXGrid.IsVisible = false;
                    _verticalYGrid.IsVisible = true;
                    foreach (XcGrid grid in _isoGrids)
                        grid.IsVisible = false;
                    break;
                case eView.SOUTH:
                    _verticalYGrid.SetTextOrientation(-XcVector3.UnitX, -XcVector3.UnitZ);
                    _verticalXGrid.IsVisible = false;
                    _verticalYGrid.IsVisible = true;
                    foreach (XcGrid grid in _isoGrids)
                        grid.IsVisible = false;
                    break;
                // WEST and EAST use the vertical X grid with text right along -Y or +Y, mirroring
                // the NORTH and SOUTH handling on the other axis.
                case eView.WEST:
                    _verticalXGrid.SetTextOrientation(-XcVector3.UnitY, -XcVector3.UnitZ);
                    _verticalXGrid.IsVisible = true;
                    _verticalYGrid.IsVisible = false;
                    foreach (XcGrid grid in _isoGrids)
                        grid.IsVisible = false;
                    break;
                case eView.EAST:
                    _verticalXGrid.SetTextOrientation(XcVector3.UnitY, -XcVector3.UnitZ);
                    _verticalXGrid.IsVisible = true;
                    _verticalYGrid.IsVisible = false;
                    foreach (XcGrid grid in _isoGrids)
                        grid.IsVisible = false;
                    break;
                // In plan, iso and any other view, both vertical grids are hidden. Each iso grid
                // is shown unless a ShowOnlyGrid filter is set and it is not that grid.
                case eView.TOP:
                case eView.ISO:
                default:
                    _verticalXGrid.IsVisible = false;
                    _verticalYGrid.IsVisible = false;
                    foreach (XcGrid grid in _isoGrids)
                    {
                        if (_showOnlyGrid != null && grid != _showOnlyGrid)
                        {
                            grid.IsVisible = false;
                        }
                        else
                        {
                            grid.IsVisible = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets Grids Line Intersection Points
        /// </summary>
        public Dictionary<string, XcVector3> GetGridLineIntersections()
        {
            // Works only on the lowest grid, and each line is reduced to a segment from its first
            // to last point. Keys are line names, so dict.Add throws ArgumentException when two
            // lines share a name.
            XcGrid checkGrid = _mainVM.GridManager.LowestGrid;
            Dictionary<string, XcLine> dict = new Dictionary<string, XcLine>();
            Dictionary<string, XcVector3> intersections = new Dictionary<string, XcVector3>();
            if (checkGrid == null) { return intersections; }

            foreach (var gridLine in checkGrid.GridLines)
            {
                XcLine line = new XcLine();
                line.StartPoint = gridLine.Points.First();
                line.EndPoint = gridLine.Points.Last();
                dict.Add(gridLine.Name, line);

            }
            // Every ordered pair of distinct lines is tested: the outer segment is intersected
            // with the vertical plane that holds the inner line. For an inner line from (0,0,0) to
            // (10,0,0), the normal is Cross((1,0,0),UnitZ) = (0,-1,0), the plane y=0. An outer
            // line from (5,-5,0) to (5,5,0) then hits it at (5,0,0).
            foreach (KeyValuePair<string, XcLine> entryOuter in dict)
            {
                foreach (KeyValuePair<string, XcLine> entryInner in dict)
                {
                    XcLine lineOuter = entryOuter.Value;
                    XcLine lineInner = entryInner.Value;
                    if (lineOuter != lineInner)
                    {
                        XcVector3 plane_no = lineInner.EndPoint - lineInner.StartPoint;
                        plane_no = XcVector3.Cross(plane_no.Normalized(), XcVector3.UnitZ);
                        XcVector3 intersectPoint = GeomUtils.isect_line_plane_v3(lineOuter.StartPoint, lineOuter.EndPoint,
                            lineInner.StartPoint, plane_no.Normalized(), false);
                        // Results with a NaN component are dropped, and so are points already
                        // recorded. The reversed pair therefore adds nothing, and each crossing is
                        // stored once under an "outer/inner" key from the first pair that found
                        // it.
                        if (!float.IsNaN(intersectPoint.X) && !float.IsNaN(intersectPoint.Y) && !float.IsNaN(intersectPoint.Z) &&
                                  !intersections.Values.Any(a => GeomUtils.VectorEquals(a, intersectPoint)))
                        {
                            intersections.Add(String.Concat(entryOuter.Key, "/", entryInner.Key), intersectPoint);
                        }
                    }
                }
            }
            return intersections;
        }
        /// <summary>
        /// Depth-first search for an item whose IFC object is an IfcGrid. Once found, only its
        /// child IfcGrid items are built into XcGrids; the parent itself is not drawn. The search
        /// stops at the first match.
        /// </summary>
        private bool CreateGrids(XcEntity parent, XcDoc doc)
        {
            if (parent.EntityType == eStWpcEEntityType.ITEM && parent.IfcObj != null && parent.IfcObj is IfcGrid)
            {
                foreach (XcEntity child in parent.Children)
                {
                    if (child.EntityType == eStWpcEEntityType.ITEM && child.IfcObj != null)
                    {
                        if (child.IfcObj is IfcGrid childGrid)
                        {
                            XcGrid grid = GridBuilder.Build(doc, childGrid, _mainVM.Settings);
                            grid.EntityId = childGrid.id;
                            // Grids with no lines, or an empty first line, are skipped; this keeps
                            // the sort below and the later reads of GridLines[0].Points[0] in
                            // range.
                            if(grid.GridLines.Count != 0 && grid.GridLines[0].Points.Count != 0)
                            {
                                _isoGrids.Add(grid);
                                _gridLayer.Geometry.Add(grid);

                            }
                        }
                    }
                }
                // The whole list is re-sorted, including grids added by earlier calls for other
                // stories folders, so _isoGrids stays in ascending Z order.
                _isoGrids = _isoGrids.OrderBy(a => a.GridLines[0].Points[0].Z).ToList();
                return true;
            }
            else
            {
                // When the parent is not a grid, a direct IfcGrid child is tried first, then every
                // child in order. The first branch that finds a grid ends the search with true.
                XcEntity child = parent.Children.FirstOrDefault(a => a.EntityType == eStWpcEEntityType.ITEM && a.IfcObj is IfcGrid);
                if (child != null)
                {
                    if (CreateGrids(child, doc))
                        return true;
                }
                foreach (XcEntity childIter in parent.Children)
                {
                    if (CreateGrids(childIter, doc))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the grid pipeline in a fixed order. Building grids fills the layer for
        /// SetLowestGrid, and the lowest lines feed CreateVerticalGrids. Saved edits can only be
        /// replayed once the vertical grids exist, and visibility and dimensions come last. If no
        /// grid is built, it returns before any of these steps.
        /// </summary>
        public void UpdateGridLayer()
        {
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc == null)
                return;
            XcTree tree = activeDoc.GetTree(eTreeStyle.SPATIAL);
            if (tree == null || !tree.Items.Any())
                return;
            // Folders in the spatial tree are searched one by one and their grids accumulate. With
            // no folders, only the first root item is searched.
            var storiesFolders = tree.GetFlatTreeItems(true).Where(a => a.EntityType == eStWpcEEntityType.FOLDER).ToList();
            bool gridsCreated = false;
            if (storiesFolders.Count == 0)
            {
                gridsCreated = CreateGrids(tree.Items[0], activeDoc);
            }
            else
            {
                foreach (XcEntity storiesFolder in storiesFolders)
                {
                    if (CreateGrids(storiesFolder, activeDoc))
                    {
                        gridsCreated = true;
                    }
                }
            }
            

            //grid loaded here
            if (!gridsCreated)
                return;
            SetLowestGrid();
            CreateVerticalGrids();

            LoadGridTextPositions();

            // With ShowAllGridLevels off, only the lowest level stays visible. The
            // CheckForVerticalGrids call after it covers the case where the filter is left
            // unchanged.
            if (!_mainVM.Settings.UserSettings.ShowAllGridLevels)
            {
                ShowOnlyGrid = LowestGrid;
            }

            CheckForVerticalGrids();
            _gridLayer.IsVisible = _showGrid;
            CreateGridDimensions();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Finds the lowest grid level and splits its gridlines into X and Y axis lines.
        /// </summary>
        public void SetLowestGrid()
        {
            // Expects _lowestGrid to be null on entry, as it is after a document change, so the
            // first grid with lines seeds lowestCenter. Later grids replace it when their centre Z
            // is lower, and are collected as ties when FloatEquals matches. For centres at 0, 3.5
            // and 0, the first and third grids both contribute lines.
            XcVector3 lowestCenter = XcVector3.Zero;
            if (_gridLayer.Geometry.Count == 0)
                return;
            List<XcGrid> lowestGrids = new List<XcGrid>();
            foreach (XcGeometry geom in _gridLayer.Geometry)
            {
                if (geom is XcGrid grid)
                {
                    if (_lowestGrid == null)
                    {
                        if (grid.GridLines.Count != 0)
                        {
                            _lowestGrid = grid;
                            lowestGrids.Add(grid);
                            lowestCenter = _lowestGrid.GetExtents(true).GetCenterPoint();
                        }
                    }
                    else
                    {
                        XcExtents extents = grid.GetExtents(true);
                        if (extents != null)
                        {
                            XcVector3 center = extents.GetCenterPoint();
                            if (center.Z < lowestCenter.Z)
                            {
                                lowestGrids.Clear();
                                _lowestGrid = grid;
                                lowestGrids.Add(grid);
                                lowestCenter = center;
                            }
                            else if (GeomUtils.FloatEquals(center.Z, lowestCenter.Z))
                            {
                                lowestGrids.Add(grid);
                            }
                        }
                    }
                }
            }
            // The line lists are rebuilt from every tied grid, not just _lowestGrid, so a level
            // split across several IFC grids still yields full X and Y sets.
            _lowestGridXLines.Clear();
            _lowestGridYLines.Clear();
            if (_lowestGrid != null)
            {
                foreach (XcGrid grid in lowestGrids)
                {
                    foreach (XcGridLine line in grid.GridLines)
                    {
                        if (IsXAxisLine(line))
                        {
                            _lowestGridXLines.Add(line);
                        }
                        else
                        {
                            _lowestGridYLines.Add(line);
                        }
                    }
                }
                // Edge bubbles move with the view, so the grid is also marked to rebuild every
                // time whenever that setting is on.
                _lowestGrid.ShowOffscreenBubbles = _mainVM.Settings.UserSettings.ShowGridBubblesAtEdge;
                _lowestGrid.AlwaysRebuild = _mainVM.Settings.UserSettings.ShowGridBubblesAtEdge;
            }
        }

        /// <summary>
        /// Creates the vertical grids shown in the elevation views.
        /// </summary>
        public void CreateVerticalGrids()
        {
            // Whenever the document has an active tree, two empty vertical grids are added to the
            // layer, even without a lowest grid. Their tags serve as grid IDs in the saved edit
            // data and are matched again in LoadGridTextPositions.
            if (_mainVM.ActiveDoc?.ActiveTree == null)
                return;
            _verticalXGrid = new XcGrid();
            _verticalYGrid = new XcGrid();
            _verticalXGrid.Tag = StringLiterals.VerticalNSGridName;
            _verticalYGrid.Tag = StringLiterals.VerticalEWGridName;
            _gridLayer.Geometry.Add(_verticalXGrid);
            _gridLayer.Geometry.Add(_verticalYGrid);
            if (_lowestGrid == null)
                return;
            // One level Z per iso grid, taken from its first line's first point, in the ascending
            // order of _isoGrids; index i becomes the level line name suffix.
            List<float> levelZValues = new List<float>();
            foreach (XcGrid grid in _isoGrids)
            {
                if (grid.GridLines.Count > 0)
                {
                    XcGridLine firstLine = grid.GridLines[0];
                    if (firstLine.Points.Count > 0)
                    {
                        levelZValues.Add(firstLine.Points[0].Z);
                    }
                }
            }
            // The vertical grids copy the colour and text height of the lowest grid, so the
            // elevations look like the plan grid.
            _verticalXGrid.DrawColor = _lowestGrid.DrawColor;
            _verticalXGrid.TextHeight = _lowestGrid.TextHeight;
            _verticalYGrid.DrawColor = _lowestGrid.DrawColor;
            _verticalYGrid.TextHeight = _lowestGrid.TextHeight;
            // The combined iso extents are thickened along Z by 0.2 × MaxZ (2 when MaxZ is 10),
            // and the resulting MaxZ becomes the top of every vertical line. When MaxZ is 0 the
            // amount is 0.
            XcExtents extents = GetIsoGridExtents();
            extents = GeomUtils.ThickenExtentsForDirection(extents, extents.MaxZ * 0.2f, XcVector3.UnitZ);
            float topZ = extents.MaxZ;
            // Each point of each lowest X line gives a vertical line from 0.15 × MaxZ below the
            // point up to topZ. Lines from one source share its name, so a saved edit matched by
            // name moves all of them.
            foreach (XcGridLine xLine in _lowestGridXLines)
            {
                foreach (XcVector3 point in xLine.Points)
                {
                    XcGridLine vertLine = new XcGridLine();
                    vertLine.TextRight = -XcVector3.UnitY;
                    vertLine.TextDown = -XcVector3.UnitZ;
                    vertLine.Name = xLine.Name;
                    vertLine.Points.Add(new XcVector3(point.X, point.Y, point.Z - extents.MaxZ * 0.15f));
                    vertLine.Points.Add(new XcVector3(point.X, point.Y, topZ));
                    _verticalXGrid.AddGridLine(vertLine);
                }
            }
            // For each level, two horizontal lines along Y are placed at the MinX and MaxX edges
            // at that level's Z. Both carry the same level name, so one saved edit applies to both
            // on reload.
            for (int i = 0; i < levelZValues.Count; i++)
            {
                XcGridLine levelLine = new XcGridLine();
                levelLine.TextRight = -XcVector3.UnitY;
                levelLine.TextDown = -XcVector3.UnitZ;
                levelLine.Name = StringLiterals.GRID_LEVEL_LINE_NAME + i.ToString();
                levelLine.Points.Add(new XcVector3(extents.MinX, extents.MinY, levelZValues[i]));
                levelLine.Points.Add(new XcVector3(extents.MinX, extents.MaxY, levelZValues[i]));
                _verticalXGrid.AddGridLine(levelLine);
                levelLine = new XcGridLine();
                levelLine.TextRight = -XcVector3.UnitY;
                levelLine.TextDown = -XcVector3.UnitZ;
                levelLine.Name = StringLiterals.GRID_LEVEL_LINE_NAME + i.ToString();
                levelLine.Points.Add(new XcVector3(extents.MaxX, extents.MinY, levelZValues[i]));
                levelLine.Points.Add(new XcVector3(extents.MaxX, extents.MaxY, levelZValues[i]));
                _verticalXGrid.AddGridLine(levelLine);
            }
            // Y-line verticals start exactly at the grid point, without the extension below that
            // X-line verticals get, and run to topZ with text right along +X.
            foreach (XcGridLine yLine in _lowestGridYLines)
            {
                foreach (XcVector3 point in yLine.Points)
                {
                    XcGridLine vertLine = new XcGridLine();
                    vertLine.TextRight = XcVector3.UnitX;
                    vertLine.TextDown = -XcVector3.UnitZ;
                    vertLine.Name = yLine.Name;
                    vertLine.Points.Add(point);
                    vertLine.Points.Add(new XcVector3(point.X, point.Y, topZ));
                    _verticalYGrid.AddGridLine(vertLine);
                }
            }
            // Level lines for the Y grid run along X at the MinY and MaxY edges, mirroring the X
            // grid's level lines on the other axis.
            for (int i = 0; i < levelZValues.Count; i++)
            {
                XcGridLine levelLine = new XcGridLine();
                levelLine.TextRight = XcVector3.UnitX;
                levelLine.TextDown = -XcVector3.UnitZ;
                levelLine.Name = StringLiterals.GRID_LEVEL_LINE_NAME + i.ToString();
                levelLine.Points.Add(new XcVector3(extents.MinX, extents.MinY, levelZValues[i]));
                levelLine.Points.Add(new XcVector3(extents.MaxX, extents.MinY, levelZValues[i]));
                _verticalYGrid.AddGridLine(levelLine);
                levelLine = new XcGridLine();
                levelLine.TextRight = XcVector3.UnitX;
                levelLine.TextDown = -XcVector3.UnitZ;
                levelLine.Name = StringLiterals.GRID_LEVEL_LINE_NAME + i.ToString();
                levelLine.Points.Add(new XcVector3(extents.MinX, extents.MaxY, levelZValues[i]));
                levelLine.Points.Add(new XcVector3(extents.MaxX, extents.MaxY, levelZValues[i]));
                _verticalYGrid.AddGridLine(levelLine);
            }
        }

        /// <summary>
        /// Gets the combined extents of all iso grids.
        /// </summary>
        public XcExtents GetIsoGridExtents()
        {
            // Starts from a new XcExtents and merges each iso grid's extents into it; vertical
            // grids are not included.
            XcExtents extents = new XcExtents();
            foreach (XcGrid grid in IsoGrids)
            {
                extents.AddExtents(grid.GetExtents(true));
            }
            return extents;
        }

        /// <summary>
        /// Loads the gridline text positions from the custom data in the Xcdoc geometry holding the text positions.
        /// </summary>
        private void LoadGridTextPositions()
        {
            // Replays the edits saved by UpdateGridCustomData. Records are split on '#', and each
            // holds gridID:lineID:point1:point2 with two optional bubble offsets. Records are
            // applied in order, so since every drag appends, the latest record for a line wins.
            XcDoc activeDoc = _mainVM.ActiveDoc;
            if (activeDoc?.ActiveTree == null)
                return;
            if (activeDoc.CustomData.ContainsKey(StringLiterals.DocData.CD_GridEdits))
            {
                Dictionary<string, XcGrid> grids = new Dictionary<string, XcGrid>();
                foreach (XcGrid grid in IsoGrids)
                {
                    grids[grid.ID.ToString()] = grid;
                }
                string[] vData = _mainVM.ActiveDoc.CustomData[StringLiterals.DocData.CD_GridEdits].Split('#');
                foreach (string s in vData)
                {
                    string gridID = "";
                    string lineID = "";
                    XcVector3 ptOne;
                    XcVector3 ptTwo;
                    XcVector3 startOffset = XcVector3.Zero;
                    XcVector3 endOffset = XcVector3.Zero;

                    // Fewer than four fields, as in the empty piece after the trailing '#', skips
                    // the record. Exactly five fields keeps both offsets at zero, because offsets
                    // are read only when there are six or more.
                    string[] split = s.Split(':');
                    if (split.Length >= 4)
                    {
                        gridID = split[0];
                        lineID = split[1];
                        ptOne = XcVector3.FromHash(split[2]);
                        ptTwo = XcVector3.FromHash(split[3]);
                        if (split.Length > 5)
                        {
                            startOffset = XcVector3.FromHash(split[4]);
                            endOffset = XcVector3.FromHash(split[5]);
                        }

                        // Iso grids are matched by the string form of their ID and lines by line
                        // ID. Only lines with at least two points are overwritten, and any change
                        // marks the grid for rebuild.
                        if (grids.ContainsKey(gridID))
                        {
                            bool updatedLine = false;
                            XcGrid currGrid = grids[gridID];
                            foreach (XcGridLine line in currGrid.GridLines)
                            {
                                if (line.ID.ToString() == lineID && line.Points.Count >= 2)
                                {
                                    line.Points[0] = ptOne;
                                    line.Points[1] = ptTwo;
                                    line.StartBubbleOffset = startOffset;
                                    line.EndBubbleOffset = endOffset;
                                    updatedLine = true;
                                }
                            }
                            if(updatedLine)
                            {
                                currGrid.NeedsRebuild = true;
                            }
                        }
                        else if (gridID == StringLiterals.VerticalNSGridName)
                        {
                            // Vertical lines are matched by name, and each has exactly two points
                            // as built. Each line keeps its own X and takes Y and Z from the saved
                            // points. For example, a line at X=5 with a saved point (9,2,-1.5)
                            // becomes (5,2,-1.5), so same-named lines stay apart.
                            IEnumerable<XcGridLine> nSLines = _verticalXGrid.GridLines.Where(a => a.Name == lineID);
                            foreach (XcGridLine line in nSLines)
                            {
                                line.Points[0] = new XcVector3(line.Points[0].X, ptOne.Y, ptOne.Z);
                                line.Points[1] = new XcVector3(line.Points[1].X, ptTwo.Y, ptTwo.Z);
                                line.StartBubbleOffset = startOffset;
                                line.EndBubbleOffset = endOffset;
                                _verticalXGrid.NeedsRebuild = true;
                            }
                        }
                        else if (gridID == StringLiterals.VerticalEWGridName)
                        {
                            // The east-west grid does the same on the other axis: each matched
                            // line keeps its own Y and takes X and Z from the saved points.
                            IEnumerable<XcGridLine> eWLines = _verticalYGrid.GridLines.Where(a => a.Name == lineID);
                            foreach (XcGridLine line in eWLines)
                            {
                                line.Points[0] = new XcVector3(ptOne.X, line.Points[0].Y, ptOne.Z);
                                line.Points[1] = new XcVector3(ptTwo.X, line.Points[1].Y, ptTwo.Z);
                                line.StartBubbleOffset = startOffset;
                                line.EndBubbleOffset = endOffset;
                                _verticalYGrid.NeedsRebuild = true;
                            }
                        }
                    }
                }

                // Only iso grids in the dictionary are rebuilt here; the vertical grids are just
                // flagged with NeedsRebuild.
                IEnumerable<XcGrid> needsRebuilding = grids.Values.Where(a => a.NeedsRebuild);
                foreach (XcGrid grid in needsRebuilding)
                {
                    grid.Rebuild();
                }
            }
        }
        #endregion

        #region Grid Editing
        /// <summary>
        /// Saves the edits of the dragged grid line and its matching lines into the document custom data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GridManager_GridDragged(object sender, EventArgs e)
        {
            // The sender is the GridDragItem passed by OnDragEnd. The dragged line and each
            // matching line get their own record, so a reload restores every linked line.
            GridDragItem dragItem = sender as GridDragItem;
            if (dragItem == null)
                return;

            //Update custom data for grid edits
            UpdateGridCustomData(dragItem);
            foreach (GridDragItem match in dragItem.MatchingItems)
            {
                UpdateGridCustomData(match);
            }
        }

        /// <summary>
        /// Changes the grid points in the grid if a point is being edited by the user.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="changedButton"></param>
        /// <param name="mouseOverHit"></param>
        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            // Only the left button starts a drag, and the flag is set before any hit test. Grid
            // hits are checked first, then drag-node points; when nothing is hit, the drag state
            // and drag node are cleared.
            if (changedButton == MouseButton.Left)
            {
                _isDraggingGrid = true;
                HitInfo gridHit = XcUtils.GetHitInfoByType(typeof(XcGrid), mouseOverHit);
                if (gridHit != null)
                {
                    if (gridHit.Geometry is XcGrid grid)
                    {
                        _gridDragItem = null;
                        _gridTextDragBubble = null;
                        if (gridHit.InnerHitInfo != null)
                        {
                            if (gridHit.InnerHitInfo.Geometry is XcText3d || gridHit.InnerHitInfo.Geometry is XcPolyLine)
                            {
                                XcGeometry geom = gridHit.InnerHitInfo.Geometry;
                                if (geom.Tag != null)
                                {
                                    // The grid line's identity is the part of the hit geometry's
                                    // tag that begins one character past where the GridLineID
                                    // marker starts; it is compared with each line's GetHash().
                                    int indexOfId = geom.Tag.IndexOf(StringLiterals.GridLineID) + 1;
                                    if (indexOfId < 0)
                                        return;
                                    string gridLineHitID = geom.Tag.Substring(indexOfId);
                                    XcGridLine gridLine = null;
                                    foreach (XcGridLine line in grid.GridLines)
                                    {
                                        if (gridLineHitID == line.GetHash())
                                        {
                                            gridLine = line;
                                            break;
                                        }
                                    }
                                    if (gridLine == null)
                                        return;
                                    _gridDragItem = new GridDragItem();
                                    _gridDragItem.Grid = grid;
                                    _gridDragItem.Line = gridLine;
                                    // A tag starting with START_BUBBLE means the start point
                                    // (index 0) is dragged; any other tag means the end point
                                    // (index 1).
                                    if (geom.Tag.StartsWith(StringLiterals.START_BUBBLE))
                                    {
                                        _gridDragItem.PointIndex = 0;
                                    }
                                    else
                                    {
                                        _gridDragItem.PointIndex = 1;
                                    }
                                }
                            }
                        }

                        if (_gridDragItem == null)
                            return;

                        // Matching points on other grids are collected by comparing the two
                        // coordinates visible in the current view. In WEST and EAST those are Y
                        // and Z on the vertical X grid, in NORTH and SOUTH X and Z on the vertical
                        // Y grid. In other views they are X and Y on every other iso grid, which
                        // finds the same plan point on other levels.
                        XcVector3? gridPoint = _gridDragItem.GetPoint();
                        if (!gridPoint.HasValue)
                            return;
                        eView view = CamUtils.GetViewType(_mainVM.Scene.ActiveCamera);
                        switch (view)
                        {
                            case eView.WEST:
                            case eView.EAST:
                                foreach (XcGridLine vertLine in _verticalXGrid.GridLines)
                                {
                                    for (int i = 0; i < vertLine.Points.Count; i++)
                                    {
                                        if (GeomUtils.FloatEquals(gridPoint.Value.Z, vertLine.Points[i].Z) &&
                                            GeomUtils.FloatEquals(gridPoint.Value.Y, vertLine.Points[i].Y))
                                        {
                                            GridDragItem newItem = new GridDragItem() { Grid = _verticalXGrid, Line = vertLine, PointIndex = i };
                                            _gridDragItem.MatchingItems.Add(newItem);
                                        }
                                    }
                                }
                                break;
                            case eView.NORTH:
                            case eView.SOUTH:
                                foreach (XcGridLine vertLine in _verticalYGrid.GridLines)
                                {
                                    for (int i = 0; i < vertLine.Points.Count; i++)
                                    {
                                        if (GeomUtils.FloatEquals(gridPoint.Value.Z, vertLine.Points[i].Z) &&
                                            GeomUtils.FloatEquals(gridPoint.Value.X, vertLine.Points[i].X))
                                        {
                                            GridDragItem newItem = new GridDragItem() { Grid = _verticalYGrid, Line = vertLine, PointIndex = i };
                                            _gridDragItem.MatchingItems.Add(newItem);
                                        }
                                    }
                                }
                                break;
                            default:
                                foreach (XcGrid vertLines in IsoGrids)
                                {
                                    if (vertLines != _gridDragItem.Grid)
                                    {
                                        foreach (XcGridLine vertLine in vertLines.GridLines)
                                        {
                                            for (int i = 0; i < vertLine.Points.Count; i++)
                                            {
                                                if (GeomUtils.FloatEquals(gridPoint.Value.X, vertLine.Points[i].X) &&
                                                GeomUtils.FloatEquals(gridPoint.Value.Y, vertLine.Points[i].Y))

                                                {
                                                    GridDragItem newItem = new GridDragItem() { Grid = vertLines, Line = vertLine, PointIndex = i };
                                                    _gridDragItem.MatchingItems.Add(newItem);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }

                        // Panning is turned off so that the mouse moves the grid line instead of
                        // the view.
                        _mainVM.ViewManager.PanEnabled = false;
                        return;
                    }
                }
                // A point with a bubble tag is the drag node from OnMouseClick, so a text drag
                // starts. _gridDragItem stays as an earlier grid hit left it, and OnMouseMove
                // moves the text only when that item is not null.
                HitInfo pointHit = XcUtils.GetHitInfoByType(typeof(XcPoint), mouseOverHit);
                if (pointHit != null)
                {
                    if (pointHit.Geometry is XcPoint point)
                    {
                        if (point.Tag != null)
                        {
                            if (point.Tag.StartsWith(StringLiterals.START_BUBBLE) ||
                                point.Tag.StartsWith(StringLiterals.END_BUBBLE))
                            {
                                _gridTextDragBubble = point;
                            }
                            else
                            {
                                _gridDragItem = null;
                                _gridTextDragBubble = null;
                            }
                            _mainVM.ViewManager.PanEnabled = false;
                            return;
                        }
                    }
                }
                _gridDragItem = null;
                _gridTextDragBubble = null;
                _gridDragLayer.Clear();
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Shows a drag node on the grid text on single click and resets the bubble offset when the user double clicks on the grid node.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="changedButton"></param>
        /// <param name="clickCount"></param>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // A single left click on grid text places a hit-priority drag node at the text's
            // centre. The node copies the text's tag, so its start or end bubble prefix decides
            // which offset DragGridText changes.
            if (clickCount == 1)
            {
                if (changedButton != MouseButton.Left)
                    return;
                HitInfo gridHit = XcUtils.GetHitInfoByType(typeof(XcGrid), _mainVM.ViewManager.MouseOverHit);
                if (gridHit != null)
                {
                    if (gridHit.InnerHitInfo?.Geometry is XcText3d text)
                    {
                        _gridDragLayer.Clear();
                        XcPoint point = new XcPoint()
                        {
                            DrawColor = _mainVM.Settings.UserSettings.DimensionExtensionNodeColor,
                            HighlightColor = _mainVM.Settings.UserSettings.DimensionExtensionNodeColor,
                            ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2,
                            HitTestable = true,
                            IsHitPriority = true,
                            Tag = text.Tag
                        };
                        // Centre = position + right × width/2 + down × height/2. For example, text
                        // at (0,0,0) with right +X, down -Z, width 4 and height 1 gives
                        // (2,0,-0.5).
                        XcVector3 textCenter = text.Position + text.DirectionRight * (text.GetTextWidth() / 2);
                        textCenter = textCenter + text.DirectionDown * (text.GetTextHeight() / 2);
                        point.Position = textCenter;
                        _gridDragLayer.Geometry.Add(point);
                    }
                }
            }
            else if (clickCount == 2)
            {
                // A double-click on a bubble node, while a drag item exists, resets that end's
                // bubble offset to zero on the line and every matching line. It then clears the
                // drag state and the node.
                HitInfo hit = _mainVM.ViewManager.MouseOverHit;
                if (hit == null)
                    return;
                if (hit.Geometry == null)
                    return;

                if (hit.Geometry is XcPoint point)
                {
                    if (hit.Geometry.Tag != null && _gridDragItem != null)
                    {
                        if (point.Tag.StartsWith(StringLiterals.START_BUBBLE))
                        {
                            _gridDragItem.Line.StartBubbleOffset = XcVector3.Zero;
                            _gridDragItem.Grid.NeedsRebuild = true;
                            foreach (GridDragItem item in _gridDragItem.MatchingItems)
                            {
                                item.Line.StartBubbleOffset = XcVector3.Zero;
                                item.Grid.NeedsRebuild = true;
                            }
                            _gridDragItem = null;
                            _gridTextDragBubble = null;
                            _gridDragLayer.Clear();
                            _mainVM.Refresh();
                        }
                        else if (point.Tag.StartsWith(StringLiterals.END_BUBBLE))
                        {
                            _gridDragItem.Line.EndBubbleOffset = XcVector3.Zero;
                            _gridDragItem.Grid.NeedsRebuild = true;
                            foreach (GridDragItem item in _gridDragItem.MatchingItems)
                            {
                                item.Line.EndBubbleOffset = XcVector3.Zero;
                                item.Grid.NeedsRebuild = true;
                            }
                            _gridDragItem = null;
                            _gridTextDragBubble = null;
                            _gridDragLayer.Clear();
                            _mainVM.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the mouse event to false and resets the rubber banding object.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="changedButton"></param>
        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            // Returns with no cleanup while the grid layer is hidden. Otherwise a left-button
            // release ends the drag and raises GridDragged to persist the item. The item itself is
            // kept for a later double-click reset.
            if (!GridLayer.IsVisible)
                return;
            if (changedButton == MouseButton.Left)
            {
                _isDraggingGrid = false;
                if (_gridDragItem != null)
                {
                    GridDragged?.Invoke(_gridDragItem, null);
                }
            }
            _gridTextDragBubble = null;
            _gridPreviewLayer.Geometry.Clear();
        }

        /// <summary>
        /// Moves the grid either by rubber banding or square snapping.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="delta"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="middle"></param>
        /// <param name="isTouchEvent"></param>
        public override void OnMouseMove(int x, int y, XcVector3 delta,
            MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            // The hover layer and hover hit are cleared on each move so highlighting does not
            // fight the drag. A drag node means bubble text is dragged; otherwise the line end is
            // dragged and the node removed.
            if (_isDraggingGrid == false)
            {
                return;
            }

            if (_gridDragItem != null)
            {
                _mainVM.ViewManager.MouseOverLayer.Clear();
                _mainVM.ViewManager.MouseOverHit = null;
                if (_gridTextDragBubble != null)
                {
                    DragGridText(_gridDragItem, _gridTextDragBubble, new XcVector3(x, y, 0));
                }
                else
                {
                    _gridTextDragBubble = null;
                    _gridDragLayer.Clear();
                    DragGridLine(_gridDragItem, x, y);
                }
            }
        }

        /// <summary>
        /// Returns the normal of the plane the mouse is projected onto: Z for plan, bottom and iso
        /// views, X for WEST and EAST, Y for NORTH and SOUTH. An east view therefore drags within a
        /// plane of constant X.
        /// </summary>
        private XcVector3 GetUpViewVector()
        {
            eView view = CamUtils.GetViewType(_mainVM.Scene.ActiveCamera);
            switch (view)
            {
                case eView.TOP:
                case eView.BOTTOM:
                    return XcVector3.UnitZ;
                case eView.WEST:
                case eView.EAST:
                    return XcVector3.UnitX;
                case eView.NORTH:
                case eView.SOUTH:
                    return XcVector3.UnitY;
                case eView.ISO:
                default:
                    return XcVector3.UnitZ;
            }
        }

        /// <summary>
        /// Dragging the gridline text around the model
        /// </summary>
        /// <param name="gridItem"></param>
        /// <param name="textNode"></param>
        /// <param name="mousePos"></param>
        public void DragGridText(GridDragItem gridItem, XcPoint textNode, XcVector3 mousePos)
        {
            // The mouse is projected onto the view plane through the drag node. The new bubble
            // offset is the projected point's distance from planes through the chosen line end,
            // with normals TextRight and TextDown, stored as (right, down, 0). Matching lines get
            // the same offset. The document is marked modified here, and the edit is persisted at
            // drag end.
            _gridDragLayer.Clear();
            bool isStartOfLine = true;
            if (textNode.Tag.StartsWith(StringLiterals.END_BUBBLE))
            {
                isStartOfLine = false;
            }
            XcVector3 upsVec = GetUpViewVector();
            XcVector3 mouseToPt = DimensionManager.MouseToPlanePoint(mousePos.X, mousePos.Y, textNode.Position,
                upsVec,
                _mainVM.Scene.ActiveCamera);
            if (isStartOfLine)
            {
                float down = GeomUtils.dist_to_plane_normalized_v3(mouseToPt, gridItem.Line.Points[0], gridItem.Line.TextDown);
                float right = GeomUtils.dist_to_plane_normalized_v3(mouseToPt, gridItem.Line.Points[0], gridItem.Line.TextRight);
                gridItem.Line.StartBubbleOffset = new XcVector3(right, down, 0);
                gridItem.Grid.NeedsRebuild = true;
                foreach (GridDragItem matchingItem in gridItem.MatchingItems)
                {
                    matchingItem.Line.StartBubbleOffset = new XcVector3(right, down, 0);
                    matchingItem.Grid.NeedsRebuild = true;
                }
            }
            else
            {
                float down = GeomUtils.dist_to_plane_normalized_v3(mouseToPt, gridItem.Line.Points[1], gridItem.Line.TextDown);
                float right = GeomUtils.dist_to_plane_normalized_v3(mouseToPt, gridItem.Line.Points[1], gridItem.Line.TextRight);
                gridItem.Line.EndBubbleOffset = new XcVector3(right, down, 0);
                gridItem.Grid.NeedsRebuild = true;
                foreach (GridDragItem matchingItem in gridItem.MatchingItems)
                {
                    matchingItem.Line.EndBubbleOffset = new XcVector3(right, down, 0);
                    matchingItem.Grid.NeedsRebuild = true;
                }
            }

            if(_mainVM.ActiveDoc != null)
            {
                _mainVM.ActiveDoc.IsModified = true;
            }

            _mainVM.Refresh();
        }

        /// <summary>
        /// Dragging the gridline around the model
        /// </summary>
        /// <param name="gridItem"></param>
        /// <param name="mouseX"></param>
        /// <param name="mouseY"></param>
        public void DragGridLine(GridDragItem gridItem, int mouseX, int mouseY)
        {
            // indexZero is the dragged end and indexOne the fixed end. The mouse is projected onto
            // the view plane through the dragged end, then moved to the nearest point on the line
            // through both ends, so the line only lengthens or shortens.
            _gridPreviewLayer.Clear();
            int indexZero = 0;
            int indexOne = 1;
            if (_gridDragItem.PointIndex > 0)
            {
                indexZero = 1;
                indexOne = 0;
            }
            XcVector3 upsVec = GetUpViewVector();
            XcVector3 pointOne = DimensionManager.MouseToPlanePoint(mouseX, mouseY, gridItem.Line.Points[indexZero],
                               upsVec,
                               _mainVM.Scene.ActiveCamera);
            XcVector3 closestPoint = GeomUtils.GetClosestToLine(gridItem.Line.Points[0], gridItem.Line.Points[1], pointOne);
            float snapDist = float.MaxValue;
            XcVector3 snapPoint = XcVector3.One;
            XcVector3 endLinePoint = XcVector3.One;
            List < GridSnapItem > snapItems = new List<GridSnapItem>();
            XcVector3 gridLineVec = gridItem.Line.Direction;
            // For each other line in the same grid, skipping the dragged line, lines with fewer
            // than two points and lines with the same name, the dragged line is intersected with
            // planes through that line's two ends, normal to the dragged line. The distance from
            // the dragged end to each crossing is measured.
            foreach (XcGridLine gridLine in gridItem.Grid.GridLines)
            {
                if (gridItem.Line == gridLine)
                    continue;
                if (gridLine.Points.Count < 2)
                    continue;
                if (gridItem.Line.Name == gridLine.Name)
                    continue;
                XcVector3 start = gridItem.Line.Points[indexZero];
                XcVector3 end = gridItem.Line.Points[indexOne];
                XcVector3 tempSnapPoint = GeomUtils.isect_line_plane_v3(start, end, gridLine.Points[0],
                    gridLineVec, false);
                float closeToStart = GeomUtils.Distance(start, tempSnapPoint);
                XcVector3 tempSnapPoint2 = GeomUtils.isect_line_plane_v3(start, end, gridLine.Points[1],
                    gridLineVec, false);
                float closeToEnd = GeomUtils.Distance(start, tempSnapPoint2);

                // snapDist is a running minimum across all lines, and ties go to the later
                // candidate. Each GridSnapItem stores the minimum and end point found so far, so
                // its distances never increase.
                if (closeToStart < snapDist || GeomUtils.FloatEquals(closeToStart, snapDist))
                {
                    snapDist = closeToStart;
                    snapPoint = tempSnapPoint;
                    endLinePoint = gridLine.Points[0];
                }
                if (closeToEnd < snapDist || GeomUtils.FloatEquals(closeToEnd, snapDist))
                {
                    snapDist = closeToEnd;
                    snapPoint = tempSnapPoint2;
                    endLinePoint = gridLine.Points[1];
                }
                GridSnapItem snapItem = new GridSnapItem() { SnapDistance = snapDist, EndPoint = endLinePoint };
                snapItems.Add(snapItem);
            }
            float diagnoalDist = (closestPoint - gridItem.Line.Points[indexZero]).Length;
            // Snapping applies only when the nearest crossing is within 1 unit and the mouse point
            // is within 1 unit of the dragged end. The end then jumps to the crossing, shown with
            // a red marker and dashed red lines to every candidate within 1 unit.
            if (snapDist < 1.0f && Math.Abs(diagnoalDist) < 1.0f)
            {
                closestPoint = snapPoint;
                XcPoint snapPt = new XcPoint(){Position = snapPoint, 
                    DrawColor = XcColor.Red };
                _gridPreviewLayer.Geometry.Add(snapPt);
                foreach (GridSnapItem item in snapItems)
                {
                    if (item.SnapDistance > 1.0f)
                        continue;
                    XcLine wireFrameLine = new XcLine() { 
                        StartPoint = _gridDragItem.Line.Points[indexZero],
                        EndPoint = item.EndPoint, 
                        IsDashed = true,
                        LineWidthMultiplier = 2, 
                        DrawColor = XcColor.Red };
                    XcPoint otherEndPt = new XcPoint() { 
                        Position = item.EndPoint, 
                        DrawColor = XcColor.Red };
                    _gridPreviewLayer.Geometry.Add(otherEndPt);
                    _gridPreviewLayer.Geometry.Add(wireFrameLine);
                }
            }
            // The move is applied only while the new end stays more than 1 unit from the fixed
            // end, so a drag can never collapse the line. Matching lines take the new position
            // through ChangeHorizontalAndVerticalValue.
            if ((gridItem.Line.Points[indexOne] - closestPoint).Length > 1.0f)
            {
                gridItem.Line.Points[indexZero] = closestPoint;
                gridItem.Grid.NeedsRebuild = true;
                foreach (GridDragItem matchingItem in gridItem.MatchingItems)
                {
                    matchingItem.Line.Points[indexZero] = ChangeHorizontalAndVerticalValue(matchingItem.Line.Points[indexZero], closestPoint);
                    matchingItem.Grid.NeedsRebuild = true;
                }
            }

            _mainVM.Refresh();
        }

        /// <summary>
        /// Keeps the original coordinate along the view's depth axis and takes the other two from
        /// the dragged point. In plan, an original (5,5,3) and a dragged (6,5,0) give (6,5,3), so a
        /// line on another level moves in plan but stays at its own height.
        /// </summary>
        private XcVector3 ChangeHorizontalAndVerticalValue(XcVector3 original, XcVector3 closestPoint)
        {
           eView view = CamUtils.GetViewType(_mainVM.Scene.ActiveCamera);
            switch (view)
            {
                case eView.WEST:
                case eView.EAST:
                    return new XcVector3(original.X, closestPoint.Y, closestPoint.Z);
                case eView.NORTH:
                case eView.SOUTH:
                    return new XcVector3(closestPoint.X, original.Y, closestPoint.Z);
                default:
                    return new XcVector3(closestPoint.X, closestPoint.Y, original.Z);
            }
        }

        #endregion

        #region Grid Edit Save Operations


        /// <summary>
        /// Updates the GridEdits custom data.
        /// </summary>
        private void UpdateGridCustomData(GridDragItem item)
        {
            // Each call appends one record in the format LoadGridTextPositions parses, storing
            // both points and both bubble offsets as their Hash strings. Earlier records are never
            // removed, so the data grows with every drag.
            XcDoc doc = _mainVM.ActiveDoc;
            var tree = doc?.ActiveTree;
            if (item == null || tree == null)
                return;
            XcGrid grid = item.Grid;
            XcGridLine line = item.Line;
            if (grid == null || line == null || line.Points.Count < 2)
                return;
            XcVector3 pointOne = line.Points[0];
            XcVector3 pointTwo = line.Points[1];
            XcVector3 startOffsetVal = line.StartBubbleOffset;
            XcVector3 endOffsetVal = line.EndBubbleOffset;

            string gridID = grid.ID.ToString();
            string lineID = line.ID.ToString();

            // Vertical grids are rebuilt with new IDs every time, so their records use the grid
            // tag and the line name, which stay the same between builds.
            if (grid.Tag != null && grid.Tag.StartsWith(StringLiterals.VERTICAL_GRID))
            {
                //This is a vertical grid so use grids tag instead
                gridID = grid.Tag;
                lineID = line.Name;
            }
            string gridData = $"{gridID}:{lineID}:{pointOne.Hash}:{pointTwo.Hash}:{startOffsetVal.Hash}:{endOffsetVal.Hash}#";

            if (!doc.CustomData.ContainsKey(StringLiterals.DocData.CD_GridEdits))
            {
                doc.CustomData[StringLiterals.DocData.CD_GridEdits] = gridData;
            }
            else
            {
                doc.CustomData[StringLiterals.DocData.CD_GridEdits] += gridData;
            }
            doc.IsModified = true;
        }
        #endregion

        #region Grid Bubble Dimensions
        /// <summary>
        /// The folder is a top-level item of the default tree, recognised by both its tree name and
        /// its ruler icon.
        /// </summary>
        public XcEntity GetGridDimensionsFolder()
        {
            XcTree tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.DEFAULT);
            if (tree == null)
                return null;
            return tree.Items.FirstOrDefault(a => a.TreeName == StringLiterals.GRID_DIMENSIONS_FOLDER &&
                a.ImgSource == StringLiterals.Images.RULER_16_SRC);
        }

        /// <summary>
        /// Only direct children of the folder with chain-dimension geometry are returned; an empty
        /// list means there is no folder or no dimensions.
        /// </summary>
        public List<XcChainDimension> GetGridDimensions()
        {
            List<XcChainDimension> retVal = new List<XcChainDimension>();
            XcEntity folderEnt = GetGridDimensionsFolder();
            if (folderEnt == null)
                return retVal;
            foreach (XcEntity ent in folderEnt.Children)
            {
                if (ent.Geometry is XcChainDimension dim)
                {
                    retVal.Add(dim);
                }
            }

            return retVal;
        }
        /// <summary>
        /// Creates gridline dimensions and adds to a dimension folder.
        /// </summary>
        public void CreateGridDimensions()
        {
            // Creates the dimension folder once per document. If a folder already exists, for
            // example from a saved document, it returns without adding anything.
            if (_lowestGrid == null)
                return;//nothing to do
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
                return;
            XcTree tree = doc.GetTree(eTreeStyle.DEFAULT);
            if (tree == null)
                return;

            XcEntity dimFolder = GetGridDimensionsFolder();
            if (dimFolder != null)
            {
                return;
            }
            dimFolder = new XcEntity(doc);
            dimFolder.TreeName = StringLiterals.GRID_DIMENSIONS_FOLDER;
            dimFolder.IsTreeNameReadOnly = true;
            dimFolder.ImgSource = StringLiterals.Images.RULER_16_SRC;
            tree.Items.Add(dimFolder);

            // Each line group with at least two lines gets two child entities and two chain
            // dimensions, placed on opposite sides of the group.
            GridDimInfo dimInfo = new GridDimInfo(_lowestGrid);
            int dimCount = 0;
            foreach (GridLineGroup gridDim in dimInfo.GridLineGroups)
            {
                if (gridDim.Lines.Count < 2)
                    continue;
                XcEntity folderEntity = new XcEntity(doc);
                XcEntity folderEntityTwo = new XcEntity(doc);
                folderEntity.ImgSource = StringLiterals.Images.DIMENSION_16_SRC;
                folderEntity.TreeName = StringLiterals.NORTH_SOUTH;
                folderEntityTwo.ImgSource = StringLiterals.Images.DIMENSION_16_SRC;
                folderEntityTwo.TreeName = StringLiterals.EAST_WEST;
                dimFolder.AddMoveChild(folderEntity);
                dimFolder.AddMoveChild(folderEntityTwo);

                XcChainDimension gridLineDim = new XcChainDimension();
                XcChainDimension gridLineDimTwo = new XcChainDimension();
                GraphicsOptionsManager.SetGraphicsOptions(doc, gridLineDim, _mainVM.Settings, false);
                GraphicsOptionsManager.SetGraphicsOptions(doc, gridLineDimTwo, _mainVM.Settings, false);

                // The dimensions run perpendicular to the group in plan: a group along (0,1,0)
                // gives Cross((0,1,0),UnitZ) = (1,0,0), measuring along X. The two extension
                // directions point opposite ways, one from the group's minimum-side points and one
                // from its maximum side.
                XcVector3 dimDirection = XcVector3.Cross(gridDim.Direction, XcVector3.UnitZ);
                gridLineDim.DimensionDirection = dimDirection;
                gridLineDimTwo.DimensionDirection = dimDirection;
                gridLineDim.ExtensionDirection = -gridDim.Direction;
                gridLineDimTwo.ExtensionDirection = gridDim.Direction;
                gridLineDim.AddPoint(gridDim.DimMinStart);
                gridLineDimTwo.AddPoint(gridDim.DimMaxStart);
                foreach (GridDimPoint minPt in gridDim.DimMinPoints)
                {
                    gridLineDim.AddPoint(minPt.Point);
                }
                foreach (GridDimPoint maxPt in gridDim.DimMaxPoints)
                {
                    gridLineDimTwo.AddPoint(maxPt.Point);
                }
                DimensionBuilder.SetDimTextOrientation(gridLineDim, _mainVM.Scene.ActiveCamera);
                DimensionBuilder.SetDimTextOrientation(gridLineDimTwo, _mainVM.Scene.ActiveCamera);
                // Dimensions go into the main geometry layer, not the grid layer, and attach to
                // their entity only when they have at least two points. Their visibility is
                // therefore driven through the folder.
                XcLayer gridLayer = _mainVM.GetGeometryLayer();
                if (gridLayer != null)
                {
                    if (gridLineDim.Points.Count > 1)
                    {
                        folderEntity.Geometry = gridLineDim;
                        gridLayer.Geometry.Add(gridLineDim);
                    }
                    if (gridLineDimTwo.Points.Count > 1)
                    {
                        folderEntityTwo.Geometry = gridLineDimTwo;
                        gridLayer.Geometry.Add(gridLineDimTwo);
                    }
                }

                //increment
                dimCount++;
            }
            dimFolder.IsVisible = _showGridDimensions;
        }

        #endregion

        #region Misc Functions

        /// <summary>
        /// Checks if the gridline is NS
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool IsXAxisLine(XcGridLine line)
        {
            if (line.Points.Count < 2)
                return false;
            XcVector3 dir = line.Points.Last() - line.Points[0];
            dir.Normalize();
            if (Math.Abs(dir.X) > 0.5)
                return true;
            return false;
        }
        /// <summary>
        /// Shows the grids either on or off
        /// </summary>
        private void ShowGridClick()
        {
            ShowGrid = !ShowGrid;
        }

        /// <summary>
        /// Shows the Grids Dimensions on or off.
        /// </summary>
        private void ShowGridDimsClick()
        {
            ShowGridDimensions = !ShowGridDimensions;
        }

        /// <summary>
        /// Gets the gridnames and their zvalues
        /// </summary>
        /// <returns></returns>
        public List<string> GetGridNamesAndZValues()
        {
            // Without a datum, each GridLevels entry is listed by its string form. With a datum,
            // iso grids are grouped by the Z of their first point, near-equal values merging
            // through FloatComparison and the first grid's name kept. Each name is followed by the
            // delimiter and its height above the datum in user units; a datum of 100 and a level
            // at 103.5 give 3.5.
            List<string> levelNames = new List<string>();
            if (!_datumZLevel.HasValue)
            {
                foreach (XcGrid grid in GridLevels)
                {
                    levelNames.Add(""+grid);
                }
                return levelNames;
            }

            Dictionary<float, string> zValueName = new Dictionary<float, string>(new FloatComparison());

            foreach (XcGrid grid in _isoGrids)
            {
                float zLevel = grid.GridLines[0].Points.Count > 0 ? grid.GridLines[0].Points[0].Z : 0;
                if (!zValueName.ContainsKey(zLevel))
                    zValueName.Add(zLevel, grid.Name);
            }
            foreach (KeyValuePair<float, string> item in zValueName)
            {
                levelNames.Add(item.Value + StringLiterals.GRID_DISPLAY_DELIMETER +
                    UnitConverter.Convert(item.Key - _datumZLevel.Value, _mainVM.Settings.UserSettings.SelectedMeasurementUnits,
                    _mainVM.ActiveDoc.MeasurementRounding));
            }
            return levelNames;
        }
        #endregion

    }
}
