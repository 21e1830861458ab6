/*
 * Builds, shows and lets the user drag dimension geometry for the active document, on three scene
 * layers: built dimensions, selection highlights with drag nodes, and a hidden snapping indicator.
 * Changes to the main view model, user settings and the active document flow into
 * RebuildDimensions, which picks a path by document type; for pieces, RebuildPieceDimensions
 * either shows the saved ActiveDimSet through UpdateDimensionSet or calls the Measure method that
 * matches DimensionType, and each path clears _dimLayer before refilling it. Mouse handling shares
 * the drag fields: OnDragStart chooses what is dragged, OnMouseMove moves it through
 * SnapDimension, DragDimension or DragDimensionText, and OnDragEnd raises DimensionDragged and
 * resets the fields.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.Core;
using System.Windows.Input;
using System.Windows;
using System;
using NLog;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using DravoVia.Settings;
using System.Collections.Concurrent;

namespace DravoVia
{
    /// <summary>
    /// Owns the dimension layers and the current dimension mode; _mainVM and FirePropertyChanged
    /// are inherited, since this class does not declare them.
    /// </summary>
    public class DimensionManager : ManagerBase
    {
        /// <summary>
        /// Public tag names for the two kinds of drag node; the drag code here matches node tags
        /// against fixed strings passed to ale.jnh, not against these constants.
        /// </summary>
        public const string TEXT_DRAG_NODE = "TextDragNode";
        public const string EXTENSION_DRAG_NODE = "ExtensionDragNode";

        // Change Event
        public event EventHandler DimensionDragged;

        /// <summary>
        ///  Dimension geometry
        /// </summary>
        XcLayer _dimLayer = new XcLayer();

        /// <summary>
        /// Dimension selection geometry layer
        /// </summary>
        XcLayer _dimSelectionLayer = new XcLayer();

        /// <summary>
        /// Read by OnMouseClick: only while true does a click on empty space set SelectedDimension
        /// to null.
        /// </summary>
        bool _dimDeselectionEnabled = true;

        /// <summary>
        /// Holds the last value written through MeasureAll; it starts true, but the seven measure
        /// flags in UserSettings are only written when the MeasureAll setter runs.
        /// </summary>
        bool _isMeasureAll = true;
        /// <summary>
        /// Filled with four entries by the constructor after a Clear, so each construction leaves
        /// exactly those four.
        /// </summary>
        ObservableCollection<string> _measurementRoundings = new ObservableCollection<string>();

        // Manages the type of dimension (chain, ordinate, work points, etc.)
        eDimensionType _dimType;

        /// <summary>
        /// Backing field for SelectedDimension; set by clicks and by document selection changes.
        /// </summary>
        XcChainDimension _selectedDimension;

        // Needed if we want to edit the ActiveDimSet (for multi-pieces)
        XcEntity _activeDimSet;

        /// <summary>
        /// Holds the red dashed line and two red end points built by SnapDimension; hidden at
        /// construction and made visible by OnMouseMove only while SnapDimension returns true.
        /// </summary>
        XcLayer _measurementSnappingLayer = new XcLayer();

        /// <summary>
        /// When true, each dimension built by the measure paths gets IsReversed set;
        /// UpdateDimensionSet copies the value both ways.
        /// </summary>
        bool _isDimensionReversed;

        /// <summary>
        /// Drag state: the chain dimension being moved and, for text drags, the drag node grabbed;
        /// both are reset in OnDragEnd.
        /// </summary>
        XcChainDimension _draggedDim;
        XcPoint _draggedTextNode;

        /// <summary>
        /// True when the drag began on an extension start node; DragDimension then writes
        /// ExtensionStartOffset instead of ExtensionLength and lets the value go below zero.
        /// </summary>
        bool _isDraggingMainExtensionNode;

        // Extension direction of the dragged dimension when the drag started
        XcVector3 _desiredTextDir;

        /// <summary>
        /// Set only when OnDragStart hits an angle dimension; that branch clears _draggedDim, so
        /// OnMouseMove moves one kind at a time.
        /// </summary>
        XcAngleDimension _draggedAngleDim;

        /// <summary>
        /// Snap candidates gathered by CollectDimsOnSameLine when a whole dimension drag starts; a
        /// HashSet so a dimension reached twice is kept once. Node drags never fill it, so
        /// SnapDimension finds no target during them.
        /// </summary>
        HashSet<XcChainDimension> _dimsOnSameLine = new HashSet<XcChainDimension>();

        // True while the dragged dimension is snapped to another one
        bool _isSnapped;

        Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the command objects, fills the rounding list, subscribes to view model and
        /// settings events and registers the three layers with the scene; the handlers subscribed
        /// here may run later whenever those sources raise events.
        /// </summary>
        public DimensionManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            logger.Log(LogLevel.Info, global::ale.jnh("", 61835));

            // Each command pairs a handler with four fixed strings and the place it appears; the
            // argument order matches Command.CreateNew.
            IsDimensionReversedCommand = Command.CreateNew(IsDimensionReversedCommandFunction, global::ale.jnh("", 61603), global::ale.jnh("", 63482), global::ale.jnh("", 58429), global::ale.jnh("", 62457), eCommandLocation.MainMenu);
            ShowInchesCommand = Command.CreateNew(ShowInches, global::ale.jnh("", 62880), global::ale.jnh("", 62647), global::ale.jnh("", 59031), global::ale.jnh("", 61570), eCommandLocation.MainMenu);
            // Delegates straight to AutoDimensionBuilder.AutoDimension and is the only command
            // here created with a license type as an extra argument.
            AutoDimensionSetCommand = Command.CreateNew(AutoDimensionBuilder.AutoDimension, global::ale.jnh("", 59539), global::ale.jnh("", 57503), global::ale.jnh("", 60306), global::ale.jnh("", 60481), eCommandLocation.RibbonHome, eLicenseTypes.ComponentOption);
            ChainDimensionCommand = Command.CreateNew(ChainDimensionCommandFunction, global::ale.jnh("", 62355), global::ale.jnh("", 57403), global::ale.jnh("", 59970), global::ale.jnh("", 61793), eCommandLocation.MainMenu);
            OrdinateDimensionCommand = Command.CreateNew(OrdinateDimensionCommandFunction, global::ale.jnh("", 61676), global::ale.jnh("", 62146), global::ale.jnh("", 63276), global::ale.jnh("", 59816), eCommandLocation.MainMenu);
            WorkPointsDimensionCommand = Command.CreateNew(WorkPointsDimensionCommandFunction, global::ale.jnh("", 63202), global::ale.jnh("", 61343), global::ale.jnh("", 58331), global::ale.jnh("", 59234), eCommandLocation.MainMenu);
            WorkPointsFlippedDimensionCommand = Command.CreateNew(WorkPointsFlippedDimensionCommandFunction, global::ale.jnh("", 58371), global::ale.jnh("", 63196), global::ale.jnh("", 58265), global::ale.jnh("", 61456), eCommandLocation.MainMenu);
            HighSideDimensionCommand = Command.CreateNew(HighSideDimensionCommandFunction, global::ale.jnh("", 59189), global::ale.jnh("", 62468), global::ale.jnh("", 62916), global::ale.jnh("", 62128), eCommandLocation.MainMenu);
            LowSideDimensionCommand = Command.CreateNew(LowSideDimensionCommandFunction, global::ale.jnh("", 63556), global::ale.jnh("", 59457), global::ale.jnh("", 60823), global::ale.jnh("", 59653), eCommandLocation.MainMenu);
            ClearancesDimensionCommand = Command.CreateNew(SetClearancesDim, global::ale.jnh("", 58811), global::ale.jnh("", 59617), global::ale.jnh("", 60075), global::ale.jnh("", 57390), eCommandLocation.MainMenu);
            NoDimensionCommand = Command.CreateNew(NoDimensionCommandFunction, global::ale.jnh("", 60288), global::ale.jnh("", 61006), global::ale.jnh("", 58669), global::ale.jnh("", 62591), eCommandLocation.MainMenu);
            
            MeasureEmbedsCommand = Command.CreateNew(MeasureEmbedsCommandFunction, global::ale.jnh("", 60376), global::ale.jnh("", 62832), global::ale.jnh("", 61877), global::ale.jnh("", 58957), eCommandLocation.MainMenu);
            MeasureOriginsCommand = Command.CreateNew(MeasureOriginsCommandFunction, global::ale.jnh("", 60306), global::ale.jnh("", 60307), global::ale.jnh("", 61064), global::ale.jnh("", 63705), eCommandLocation.MainMenu);
            MeasureMidpointsCommand = Command.CreateNew(MeasureMidpointsCommandFunction, global::ale.jnh("", 59736), global::ale.jnh("", 63543), global::ale.jnh("", 59406), global::ale.jnh("", 63407), eCommandLocation.MainMenu);
            MeasureApparentIntersectionsCommand = Command.CreateNew(MeasureApparentIntersectionsCommandFunction, global::ale.jnh("", 57664), global::ale.jnh("", 62702), global::ale.jnh("", 58822), global::ale.jnh("", 61881), eCommandLocation.MainMenu);
            MeasurePlatePointsCommand = Command.CreateNew(MeasurePlatePointsCommandFunction, global::ale.jnh("", 63613), global::ale.jnh("", 62835), global::ale.jnh("", 60883), global::ale.jnh("", 58522), eCommandLocation.MainMenu);
            MeasureFaceCentersCommand = Command.CreateNew(MeasureFaceCentersCommandFunction, global::ale.jnh("", 58690), global::ale.jnh("", 59009), global::ale.jnh("", 58130), global::ale.jnh("", 63517), eCommandLocation.MainMenu);
            MeasureConcreteCommand = Command.CreateNew(MeasureConcreteCommandFunction, global::ale.jnh("", 58146), global::ale.jnh("", 59670), global::ale.jnh("", 59486), global::ale.jnh("", 62285), eCommandLocation.MainMenu);
            MeasureAllCommand = Command.CreateNew(MeasureAllCommandFunction, global::ale.jnh("", 57839), global::ale.jnh("", 61960), global::ale.jnh("", 58973), global::ale.jnh("", 62691), eCommandLocation.MainMenu);

            // Clearing first keeps the list at these four entries even if it already held items.
            MeasurementRoundings.Clear();
            MeasurementRoundings.Add(global::ale.jnh("", 59060));
            MeasurementRoundings.Add(global::ale.jnh("", 58926));
            MeasurementRoundings.Add(global::ale.jnh("", 60157));
            MeasurementRoundings.Add(global::ale.jnh("", 61530));

            // Three sources trigger rebuilds: the main view model's property changes, user setting
            // changes and the general settings-changed event.
            _mainVM.PropertyChanged += mainVM_PropertyChanged;
            _mainVM.Settings.UserSettings.PropertyChanged += UserSettings_PropertyChanged;
            _mainVM.SettingsChanged += MainVM_SettingsChanged;

            // The dimension layer uses the depth buffer and the selection layer gets Order 2; both
            // are hit-testable so clicks and drags can land on dimensions and on the drag nodes
            // that HighlightSubEntity adds.
            _dimLayer.IsDepthBufferEnabled = true;
            _dimSelectionLayer.Order = 2;
            // Layers are registered under fixed names; the snapping layer is added visible and
            // then hidden right away.
            _mainVM.Scene.AddLayer(global::ale.jnh("", 61859), _dimSelectionLayer);
            _mainVM.Scene.AddLayer(global::ale.jnh("", 61142), _dimLayer);
            _mainVM.Scene.AddLayer(global::ale.jnh("", 61197), _measurementSnappingLayer);
            _measurementSnappingLayer.IsVisible = false;
            _dimSelectionLayer.HitTestEnabled = true;
            _dimLayer.HitTestEnabled = true;
        }

        /// <summary>
        /// Rebuilds first so that UpdateMeasurements applies the current units and rounding to the
        /// freshly built dimensions rather than to ones about to be replaced.
        /// </summary>
        private void MainVM_SettingsChanged(object sender, EventArgs e)
        {
            RebuildDimensions();
            UpdateMeasurements();
        }

        /// <summary>
        /// Only eight specific user setting names trigger a rebuild; any other property change is
        /// ignored here.
        /// </summary>
        private void UserSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == global::ale.jnh("", 61726) || e.PropertyName == global::ale.jnh("", 62655) || e.PropertyName == global::ale.jnh("", 58756) || e.PropertyName == global::ale.jnh("", 60749) || e.PropertyName == global::ale.jnh("", 59280) || e.PropertyName == global::ale.jnh("", 63007) || e.PropertyName == global::ale.jnh("", 61994) || e.PropertyName == global::ale.jnh("", 57612))
            {
                RebuildDimensions();
            }
        }

        /// <summary>
        /// Defaults to true, if turned off, manually dimensioned dimensions will never be deselected 
        /// which can be good for manually dimensioning items via the mousewheel
        /// </summary>
        public bool DimensionDeselectionEnabled
        {
            // Plain field access with no change notification.
            get { return _dimDeselectionEnabled; }
            set { _dimDeselectionEnabled = value; }
        }

        /// <summary>
        /// Setting writes the same value into all seven measure flags of UserSettings and then
        /// notifies; the getter returns the stored value, not a summary of those flags, which the
        /// per-flag commands change on their own.
        /// </summary>
        public bool MeasureAll
        {
            get
            {
                return _isMeasureAll;
            }
            set
            {
                _isMeasureAll = value;
                _mainVM.Settings.UserSettings.MeasureEmbeds = value;
                _mainVM.Settings.UserSettings.MeasureOrigins = value;
                _mainVM.Settings.UserSettings.MeasureMidpoints = value;
                _mainVM.Settings.UserSettings.MeasureApparentIntersections = value;
                _mainVM.Settings.UserSettings.MeasurePlatePoints = value;
                _mainVM.Settings.UserSettings.MeasureConcrete = value;
                _mainVM.Settings.UserSettings.MeasureFaceCenters = value;
                FirePropertyChanged(global::ale.jnh("", 59402));
            }
        }

        /// <summary>
        /// Read-only exposure of the list filled in the constructor; callers can still add or
        /// remove entries through the collection.
        /// </summary>
        public ObservableCollection<string> MeasurementRoundings => _measurementRoundings;


        #region Commands

        // Find the named dimension command
        public Command IsDimensionReversedCommand { get; set; }
        public Command ShowInchesCommand { get; set; }
        public Command ChainDimensionCommand { get; set; }
        public Command OrdinateDimensionCommand { get; set; }
        public Command WorkPointsDimensionCommand { get; set; }
        public Command WorkPointsFlippedDimensionCommand { get; set; }
        public Command HighSideDimensionCommand { get; set; }
        public Command LowSideDimensionCommand { get; set; }
        public Command ClearancesDimensionCommand { get; set; }
        public Command NoDimensionCommand { get; set; }
        public Command AutoDimensionSetCommand { get; set; }

        public Command MeasureEmbedsCommand { get; set; }
        public Command MeasureOriginsCommand { get; set; }
        public Command MeasureMidpointsCommand { get; set; }
        public Command MeasureApparentIntersectionsCommand { get; set; }
        public Command MeasurePlatePointsCommand { get; set; }
        public Command MeasureFaceCentersCommand { get; set; }
        public Command MeasureConcreteCommand { get; set; }
        public Command MeasureAllCommand { get; set; }
        #endregion

        /// <summary>
        /// Notifies only when the reference actually changes; assigning the same dimension again
        /// raises nothing.
        /// </summary>
        public XcChainDimension SelectedDimension
        {
            get
            {
                return _selectedDimension;
            }
            set
            {
                if (_selectedDimension != value)
                {
                    _selectedDimension = value;

                    FirePropertyChanged(global::ale.jnh("", 60056));
                }
            }
        }

        /// <summary>
        /// On a change, the accent moves: every item of the active tree is de-accented, then the
        /// new set, if any, is accented, and only then is the change announced.
        /// </summary>
        public XcEntity ActiveDimSet
        {
            get
            {
                return _activeDimSet;
            }
            set
            {
                if (_activeDimSet != value)
                {
                    // With no active document or tree, the old accent is left in place and only
                    // the field and notification change.
                    if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.ActiveTree != null)
                    {
                        TreeUtils.DeAccentAll(_mainVM.ActiveDoc.ActiveTree.Items);
                    }
                    _activeDimSet = value;
                    if (_activeDimSet != null)
                    {
                        _activeDimSet.IsAccented = true;
                    }
                    FirePropertyChanged(global::ale.jnh("", 63021));
                }
            }
        }

        /// <summary>
        /// Same layer that the measure paths fill; MeasureClearances and ClearSelectionGeometry
        /// reach it through this property.
        /// </summary>
        public XcLayer DimensionLayer
        {
            get
            {
                return _dimLayer;
            }
        }

        /// <summary>
        /// No notification; OnDragEnd reads it to raise DimensionDragged before the field is
        /// cleared.
        /// </summary>
        public XcChainDimension DraggedDim
        {
            get
            {
                return _draggedDim;
            }
            set
            {
                _draggedDim = value;
            }
        }

        /// <summary>
        /// When one of three tools is active, the requested type is adjusted: None switches that
        /// tool off, and any other type is replaced by Key. Example: with the first tool active,
        /// asking for Chain stores Key. The tools are checked in order, so only the first active
        /// one is affected. Every accepted change rebuilds dimensions before notifying.
        /// </summary>
        public eDimensionType DimensionType
        {
            get
            {
                return _dimType;
            }
            set
            {
                if (_dimType != value)
                {
                    if (_mainVM.Tools[global::ale.jnh("", 62734)].IsActive)
                    {
                        if (value == eDimensionType.None)
                        {
                            _mainVM.Tools[global::ale.jnh("", 62734)].IsActive = false;
                        }
                        else
                        {
                            value = eDimensionType.Key;
                        }
                    }
                    else if (_mainVM.Tools[global::ale.jnh("", 61096)].IsActive)
                    {
                        if (value == eDimensionType.None)
                        {
                            _mainVM.Tools[global::ale.jnh("", 61096)].IsActive = false;
                        }
                        else
                        {
                            value = eDimensionType.Key;
                        }
                    }
                    else if (_mainVM.Tools[global::ale.jnh("", 59857)].IsActive)
                    {
                        if (value == eDimensionType.None)
                        {
                            _mainVM.Tools[global::ale.jnh("", 59857)].IsActive = false;
                        }
                        else
                        {
                            value = eDimensionType.Key;
                        }
                    }
                    // The adjusted value is stored before RebuildDimensions runs, because the
                    // rebuild branches on DimensionType.
                    _dimType = value;
                    RebuildDimensions();
                    FirePropertyChanged(global::ale.jnh("", 57377));
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this rebuilds and notifies on every assignment, even when the
        /// value does not change.
        /// </summary>
        public bool IsDimensionReversed
        {
            get
            {
                return _isDimensionReversed;
            }
            set
            {
                _isDimensionReversed = value;
                RebuildDimensions();
                FirePropertyChanged(global::ale.jnh("", 60787));
            }

        }

        #region Mouse handling

        /// <summary>
        /// Snaps the dragged dimension onto the line of the closest dimension in the same direction
        /// </summary>
        private bool SnapDimension(int x, int y)
        {
            // Cleared on each call so only the indicator for the current mouse position remains.
            _measurementSnappingLayer.Clear();

            // Both tolerances are 0.25 scene units: minDist bounds how far the dragged line would
            // have to move, maxMouseDist how far the mouse may be from the candidate line.
            float minDist = float.MaxValue;
            XcVector3 snapPoint = XcVector3.One;
            float maxSnapDist = 0.25f;
            float maxMouseDist = 0.25f;
            XcChainDimension snapDim = null;

            // The dragged dimension's center plus its two directions define the plane used for the
            // mouse projection; the normal is the cross product of extension and dimension
            // directions.
            XcVector3? dimCenter = GetDimensionCenterPoint(_draggedDim);
            XcVector3 extDir = _draggedDim.ExtensionDirection;
            XcVector3 dimDir = _draggedDim.DimensionDirection;
            XcVector3 planeNormal = XcVector3.Cross(extDir, dimDir);

            // Without a tagged dimension line there is no center, so no snap is possible.
            if (!dimCenter.HasValue)
            {
                return false;
            }

            // Find the closest dimension line along the extension direction
            foreach (XcChainDimension otherDim in _dimsOnSameLine)
            {
                XcVector3? otherCenter = GetDimensionCenterPoint(otherDim);
                if (!otherCenter.HasValue)
                {
                    continue;
                }

                // Intersects the dragged dimension's extension axis with the plane through the
                // other dimension's center whose normal is that same axis; the distance to that
                // point is how far the dragged line would move. Example: the other center 0.1
                // ahead along extDir gives dist 0.1.
                XcVector3 isectPoint = GeomUtils.isect_line_plane_v3(dimCenter.Value, dimCenter.Value + extDir, otherCenter.Value, extDir, false);
                if (GeomUtils.IsVectorNaN(isectPoint))
                {
                    continue;
                }

                float dist = GeomUtils.Distance(dimCenter.Value, isectPoint);
                // On equal distances the later candidate wins, so the choice among ties depends on
                // HashSet iteration order.
                if (dist < minDist || GeomUtils.FloatEquals(dist, minDist))
                {
                    minDist = dist;
                    snapPoint = isectPoint;
                    snapDim = otherDim;
                }
            }

            // Project the mouse onto the dimension plane
            XcRay ray = _mainVM.Scene.ActiveCamera.GetRay((float)x, (float)y);
            // rayDist is filled by the ref parameter; the plane passes through three points built
            // from the center and the two directions, which is the dimension's own plane.
            float rayDist = 0f;
            GeomUtils.isect_ray_plane_v3(ray.Origin, ray.Direction, dimCenter.Value + extDir, dimCenter.Value + dimDir, dimCenter.Value + extDir + dimDir, ref rayDist, false);
            XcVector3 mousePoint = ray.Origin + ray.Direction * rayDist;

            // snapLineDir lies in the dimension plane at right angles to the extension direction;
            // mouseOffset is the vector from what LaserUtils.GetSnapToPoint returns for the mouse
            // point to snapPoint, and its dot product with the extension direction tells on which
            // side the mouse sits.
            XcVector3 snapLineDir = XcVector3.Cross(_draggedDim.ExtensionDirection, planeNormal);
            XcVector3 mouseOffset = snapPoint - LaserUtils.GetSnapToPoint(mousePoint, snapLineDir, snapPoint);
            float side = XcVector3.Dot(mouseOffset, _draggedDim.ExtensionDirection);
            // A NaN side means the projection failed, so the move is treated as not snapped.
            if (float.IsNaN(side))
            {
                return false;
            }

            // Signs the mouse distance with Math.Sign, which yields -1, 0 or 1; when side is
            // exactly 0, mouseDist becomes 0 and passes the mouse tolerance.
            int sign = Math.Sign(side);
            float mouseDist = mouseOffset.Length;
            mouseDist *= sign;

            // All five must hold: line close enough, mouse close enough, a target found, and
            // points on both dimensions.
            if (minDist < maxSnapDist && Math.Abs(mouseDist) < maxMouseDist && snapDim != null && _draggedDim.Points.Any() && snapDim.Points.Any())
            {
                // The jump is applied only on the first snapped move. Example: ExtensionLength
                // 1.0, minDist 0.1 and sign -1 give 0.9; later moves while snapped leave the
                // length alone until the mouse leaves the tolerance.
                if (!_isSnapped)
                {
                    _draggedDim.ExtensionLength = _draggedDim.ExtensionLength + minDist * sign;
                    _draggedDim.NeedsRebuild = true;
                    _draggedDim.Rebuild();
                    _mainVM.Refresh();
                }

                // Show the snapping line between both dimensions
                XcVector3[] linePoints = GetFurthestDimensionLinePoints(_draggedDim, snapDim);
                if (linePoints.Length < 2)
                {
                    return false;
                }

                // Red dashed line at double width with a red point at each end; OnMouseMove makes
                // the layer visible when this method returns true.
                XcLine snapLine = new XcLine() { StartPoint = linePoints[0], EndPoint = linePoints[1], IsDashed = true, LineWidthMultiplier = 2f, DrawColor = XcColor.Red };
                XcPoint snapPoint1 = new XcPoint() { Position = linePoints[0], DrawColor = XcColor.Red };
                XcPoint snapPoint2 = new XcPoint() { Position = linePoints[1], DrawColor = XcColor.Red };

                _measurementSnappingLayer.Geometry.Add(snapPoint1);
                _measurementSnappingLayer.Geometry.Add(snapPoint2);
                _measurementSnappingLayer.Geometry.Add(snapLine);
                _isSnapped = true;
                return true;
            }

            // Leaving the tolerance resets the flag, so entering it again applies the extension
            // jump once more.
            _isSnapped = false;
            return false;
        }

        /// <summary>
        /// Returns the two points of the dimension lines that are furthest apart
        /// </summary>
        private XcVector3[] GetFurthestDimensionLinePoints(XcChainDimension dim1, XcChainDimension dim2)
        {
            XcVector3[] result = new XcVector3[2];
            // Either dimension without points yields null instead of an array.
            if (!dim1.Points.Any() || !dim2.Points.Any())
            {
                return null;
            }

            // Starting at float.MinValue makes the first pair always taken, so with two non-empty
            // lines both slots get filled.
            float maxDist = float.MinValue;
            XcLines line1 = GetDimensionLine(dim1);
            XcLines line2 = GetDimensionLine(dim2);
            if (line1?.Points.Count < 2 || line2?.Points.Count < 2)
            {
                return null;
            }

            // Compares every point of one line with every point of the other; cost grows with the
            // product of the two point counts.
            foreach (XcVector3 pt1 in line1.Points)
            {
                foreach (XcVector3 pt2 in line2.Points)
                {
                    float dist = (pt1 - pt2).Length;
                    if (dist > maxDist)
                    {
                        maxDist = dist;
                        result[0] = pt1;
                        result[1] = pt2;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Decides what the drag will move, by priority: a whole chain dimension, then a tagged
        /// drag node, then an angle dimension; panning is switched off when something is grabbed
        /// and switched on when nothing is.
        /// </summary>
        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            if (changedButton != MouseButton.Left)
            {
                return;
            }

            // Dragging a whole dimension
            HitInfo dimHit = XcUtils.GetHitInfoByType(typeof(XcChainDimension), mouseOverHit);
            // Records the extension direction at drag start so DragDimension flips relative to
            // that fixed direction, and gathers snap candidates for SnapDimension.
            if (dimHit != null && dimHit.Geometry is XcChainDimension dim)
            {
                _draggedDim = dim;
                _draggedTextNode = null;
                _isDraggingMainExtensionNode = false;
                _desiredTextDir = _draggedDim.ExtensionDirection;
                _draggedAngleDim = null;
                _mainVM.ViewManager.PanEnabled = false;
                CollectDimsOnSameLine(dim);
                return;
            }

            // Dragging a text or extension node
            HitInfo pointHit = XcUtils.GetHitInfoByType(typeof(XcPoint), mouseOverHit);
            // The node's ParentGeometry, set in CreateDragNode, gives the owning dimension; an
            // exact tag match marks the extension start node, a matching prefix marks a text node,
            // and any other tag cancels both drags.
            if (pointHit != null && pointHit.Geometry is XcPoint node && node.Tag != null)
            {
                if (node.Tag == global::ale.jnh("", 58320))
                {
                    _isDraggingMainExtensionNode = true;
                    _draggedDim = node.ParentGeometry as XcChainDimension;
                }
                else if (node.Tag.StartsWith(global::ale.jnh("", 58031)))
                {
                    _draggedTextNode = node;
                    _draggedDim = node.ParentGeometry as XcChainDimension;
                }
                else
                {
                    _draggedDim = null;
                    _draggedTextNode = null;
                    _isDraggingMainExtensionNode = false;
                }
                _draggedAngleDim = null;
                _mainVM.ViewManager.PanEnabled = false;
                return;
            }

            // Dragging an angle dimension
            HitInfo angleHit = XcUtils.GetHitInfoByType(typeof(XcAngleDimension), mouseOverHit);
            // Angle dimensions are dragged only when no chain dimension or tagged node was hit
            // first.
            if (angleHit != null && angleHit.Geometry is XcAngleDimension angleDim)
            {
                _draggedAngleDim = angleDim;
                _draggedDim = null;
                _draggedTextNode = null;
                _mainVM.ViewManager.PanEnabled = false;
                return;
            }

            // Nothing draggable was hit, so the drag fields are cleared and the view may pan
            // instead.
            _draggedDim = null;
            _draggedTextNode = null;
            _isDraggingMainExtensionNode = false;
            _mainVM.ViewManager.PanEnabled = true;
        }

        /// <summary>
        /// Left button only; a click count above one goes to OnMouseDoubleClick and skips the
        /// selection logic entirely.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (changedButton != MouseButton.Left)
            {
                return;
            }

            if (clickCount > 1)
            {
                OnMouseDoubleClick();
                return;
            }

            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            HitInfo dimHit = XcUtils.GetHitInfoByType(typeof(XcChainDimension), _mainVM.ViewManager.MouseOverHit);
            HitInfo pointHit = XcUtils.GetHitInfoByType(typeof(XcPoint), _mainVM.ViewManager.MouseOverHit);

            // A hit dimension becomes selected; a hit drag node with one of two tag prefixes
            // returns early so the current highlight and its nodes stay; any other point hit keeps
            // the selection but falls through to a highlight that clears the nodes.
            if (dimHit != null)
            {
                SelectedDimension = dimHit.Geometry as XcChainDimension;
            }
            else if (pointHit != null)
            {
                XcPoint node = pointHit.Geometry as XcPoint;
                if (node.Tag != null && (node.Tag.StartsWith(global::ale.jnh("", 58973)) || node.Tag.StartsWith(global::ale.jnh("", 58759))))
                {
                    return;
                }
            }
            else if (_dimDeselectionEnabled)
            {
                SelectedDimension = null;
            }

            // Runs for every click that got this far; with a null hit it only clears the selection
            // geometry.
            HighlightDimLayerGeometry(dimHit);
        }

        /// <summary>
        /// Double clicking a text node deletes that text's stored position so the text returns to
        /// its default place on the next rebuild; double clicking the extension start node sets its
        /// offset back to zero.
        /// </summary>
        public void OnMouseDoubleClick()
        {
            HitInfo hit = _mainVM.ViewManager.MouseOverHit;
            if (hit == null || hit.Geometry == null)
            {
                return;
            }

            if (hit.Geometry is XcPoint node && hit.Geometry.Tag != null && node.ParentGeometry is XcChainDimension dim)
            {
                if (node.Tag.StartsWith(global::ale.jnh("", 63393)))
                {
                    // Reset the text to its default position
                    string textKey = node.Tag.Substring(node.Tag.IndexOf(global::ale.jnh("", 57939)) + 1);
                    dim.TextPositions.Remove(textKey);
                    dim.NeedsRebuild = true;
                    ClearSelectionGeometry();
                    _mainVM.Refresh();
                    return;
                }
                else if (node.Tag == global::ale.jnh("", 58880))
                {
                    // Reset the extension start offset
                    dim.ExtensionStartOffset = 0f;
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// DimensionDragged is raised with the dimension as sender before _draggedDim is cleared;
        /// the resets after it run for any button.
        /// </summary>
        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            if (changedButton == MouseButton.Left)
            {
                _draggedTextNode = null;
                if (DraggedDim != null)
                {
                    DimensionDragged?.Invoke(DraggedDim, null);
                }
            }

            _dimsOnSameLine.Clear();
            _measurementSnappingLayer.Geometry.Clear();
            _draggedDim = null;
            _draggedTextNode = null;
            _isDraggingMainExtensionNode = false;
            _draggedAngleDim = null;
        }

        /// <summary>
        /// Acts only while the left button is held; a chain dimension drag and an angle dimension
        /// drag are handled in separate blocks.
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (left != MouseButtonState.Pressed)
            {
                return;
            }

            if (_draggedDim != null)
            {
                // Clears mouse-over highlighting and the selection layer so stale highlights and
                // drag nodes do not stay behind at the old position.
                _mainVM.ViewManager.MouseOverLayer.Clear();
                _mainVM.ViewManager.MouseOverHit = null;
                _dimSelectionLayer.Clear();

                // Text drags never snap; for body and extension drags a successful snap replaces
                // the free drag for this move.
                if (_draggedTextNode != null)
                {
                    DragDimensionText(_draggedDim, _draggedTextNode, new XcVector3((float)x, (float)y, 0f), _mainVM);
                }
                else if (SnapDimension(x, y))
                {
                    _measurementSnappingLayer.IsVisible = true;
                }
                else
                {
                    _measurementSnappingLayer.IsVisible = false;
                    DragDimension(_draggedDim, new XcVector3((float)x, (float)y, 0f), _desiredTextDir, _isDraggingMainExtensionNode, _mainVM);
                }
            }

            if (_draggedAngleDim != null)
            {
                _mainVM.ViewManager.MouseOverLayer.Clear();
                // The mouse is projected along the view direction onto the plane of the angle,
                // whose normal is the cross product of the two arm vectors, and that point becomes
                // the arc position.
                XcVector3 mouseWorldPoint = _mainVM.Graphics.ActiveScene.ActiveCamera.ScreenToWorldPoint((float)x, (float)y, 0f);
                XcVector3 arcNormal = XcVector3.Cross(_draggedAngleDim.Line1Point - _draggedAngleDim.CenterPoint, _draggedAngleDim.Line2Point - _draggedAngleDim.CenterPoint);
                _draggedAngleDim.Arcpoint = GeomUtils.isect_line_plane_v3(mouseWorldPoint, mouseWorldPoint + _mainVM.Scene.ActiveCamera.GetViewDirection(), _draggedAngleDim.CenterPoint, arcNormal, false);
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Collects the visible dimensions on screen that run in the same direction as the dragged dimension
        /// </summary>
        private void CollectDimsOnSameLine(XcChainDimension draggedDim)
        {
            // Screen size in pixels for the on-screen test below.
            int pixelHeight = _mainVM.Scene.ActiveCamera.PixelHeight;
            int pixelWidth = _mainVM.Scene.ActiveCamera.PixelWidth;

            // Cleared first so candidates from an earlier drag never carry over.
            _dimsOnSameLine.Clear();

            // Hidden layers and hidden geometry are skipped.
            foreach (KeyValuePair<string, XcLayer> layer in _mainVM.Scene.GetLayers())
            {
                if (!layer.Value.IsVisible)
                {
                    continue;
                }

                foreach (XcGeometry geom in layer.Value.Geometry)
                {
                    if (!geom.IsVisible)
                    {
                        continue;
                    }

                    // Collects a chain dimension itself or the chain dimensions directly inside a
                    // group; deeper nesting is not searched.
                    List<XcChainDimension> dims = new List<XcChainDimension>();
                    if (geom is XcChainDimension chainDim)
                    {
                        dims.Add(chainDim);
                    }
                    else if (geom is XcGeometryGroup group && group.Geometry.Any())
                    {
                        foreach (XcGeometry child in group.Geometry)
                        {
                            if (child is XcChainDimension childDim)
                            {
                                dims.Add(childDim);
                            }
                        }
                    }

                    foreach (XcChainDimension dim in dims)
                    {
                        // Skips the dragged dimension, dimensions with fewer than two points and
                        // any whose direction is neither equal nor opposite to the dragged one.
                        if (dim == draggedDim || dim.Points.Count < 2 || !GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, draggedDim.DimensionDirection))
                        {
                            continue;
                        }

                        bool isOnScreen = false;
                        // A dimension counts as on screen if any corner of its top-level
                        // geometry's extents falls strictly inside the viewport; a corner exactly
                        // on an edge, such as X of 0, does not count.
                        foreach (XcVector3 corner in geom.GetExtents(true).GetPoints())
                        {
                            XcVector3 screenPoint = _mainVM.Scene.ActiveCamera.WorldToScreenPoint(corner);
                            if (screenPoint.X > 0f && screenPoint.X < pixelWidth && screenPoint.Y > 0f && screenPoint.Y < pixelHeight)
                            {
                                isOnScreen = true;
                                break;
                            }
                        }

                        if (isOnScreen)
                        {
                            _dimsOnSameLine.Add(dim);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Midpoint of the first and last points of the tagged dimension line. Example: (0,0,0) and
        /// (4,0,0) give (2,0,0). Null when the dimension or its line has fewer than two points.
        /// </summary>
        public static XcVector3? GetDimensionCenterPoint(XcChainDimension dim)
        {
            if (dim == null || dim.Points.Count < 2)
            {
                return null;
            }

            XcLines dimLine = GetDimensionLine(dim);
            if (dimLine == null || dimLine.Points.Count < 2)
            {
                return null;
            }

            return XcVector3.Lerp(dimLine.Points[0], dimLine.Points[dimLine.Points.Count - 1], 0.5f);
        }

        /// <summary>
        /// Returns the first child XcLines whose Tag equals one fixed value, or null when none
        /// matches.
        /// </summary>
        public static XcLines GetDimensionLine(XcChainDimension dim)
        {
            if (dim == null || dim.Points.Count < 2)
            {
                return null;
            }

            XcLines dimLine = null;
            foreach (XcGeometry child in dim.Geometry)
            {
                if (child is XcLines lines && lines.Tag == global::ale.jnh("", 57969))
                {
                    dimLine = lines;
                    break;
                }
            }
            return dimLine;
        }

        /// <summary>
        /// Removes every highlight and node this class adds: dimension highlighting, selection
        /// layer and snapping layer; most rebuild paths call it first so no node outlives its
        /// dimension.
        /// </summary>
        public void ClearSelectionGeometry()
        {
            DimensionLayer.UnHighlight();
            _dimSelectionLayer.Clear();
            _measurementSnappingLayer.Clear();
        }

        /// <summary>
        /// Always clears first; only a chain dimension hit whose inner hit is a text, on a
        /// dimension with at least two points, gets a sub-highlight, and only chain dimension hits
        /// trigger a refresh.
        /// </summary>
        public void HighlightDimLayerGeometry(HitInfo dimHit)
        {
            ClearSelectionGeometry();

            if (dimHit == null || dimHit.Geometry == null)
            {
                return;
            }

            if (dimHit.Geometry is XcChainDimension dim)
            {
                HitInfo innerHit = dimHit.InnerHitInfo;
                if (innerHit != null && innerHit.Geometry != null && innerHit.Geometry is XcText3d text && dim.GetPointCount() >= 2)
                {
                    HighlightSubEntity(dim, text);
                }
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Highlights one text of a chain dimension: a clone of the text, points for the measured
        /// positions, a drag node at the text center and the extension lines at the text's index.
        /// The dimension's own highlight is turned off so only these parts show.
        /// </summary>
        public void HighlightSubEntity(XcChainDimension dim, XcText3d text)
        {
            dim.IsHighlighted = false;

            XcText3d textHighlight = text.Clone();
            textHighlight.IsHighlighted = true;
            textHighlight.HitTestable = false;
            _dimSelectionLayer.Geometry.Add(textHighlight);

            List<XcText3d> texts = dim.GetTexts();
            List<SubDimInfo> subDimInfos = dim.GetSubDimInfos();
            int textIndex = dim.GetTextIndex(text);
            // The clone is already added before this check, so an unknown text still shows
            // highlighted but gets no points or nodes.
            if (textIndex < 0 || textIndex >= texts.Count)
            {
                return;
            }

            void AddHighlightPoint(XcVector3 position)
            {
                // Fixed 6-pixel marker in the dimension's highlight color, excluded from hit tests
                // so clicks pass through to the nodes.
                XcPoint point = new XcPoint() { DrawColor = dim.HighlightColor, ScreenRadius = 6f, HitTestable = false, Position = position };
                _dimSelectionLayer.Geometry.Add(point);
            }

            // Drag nodes are hit-testable with hit priority so OnDragStart finds them before the
            // dimension under them; ParentGeometry links back to the dimension for the drag and
            // double-click code.
            XcPoint CreateDragNode(string tag)
            {
                return new XcPoint()
                {
                    DrawColor = _mainVM.Settings.UserSettings.DimensionExtensionNodeColor,
                    HighlightColor = _mainVM.Settings.UserSettings.DimensionExtensionNodeColor,
                    ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f,
                    HitTestable = true,
                    IsHitPriority = true,
                    Tag = tag,
                    ParentGeometry = dim
                };
            }

            void HighlightExtensionLine(XcLines extLine)
            {
                // Needs at least two points; only the first two are used.
                if (extLine.Points.Count <= 1)
                {
                    return;
                }

                XcLine line = new XcLine(extLine.Points[0], extLine.Points[1]);
                line.HighlightColor = dim.HighlightColor;
                line.IsHighlighted = true;
                line.HitTestable = false;
                _dimSelectionLayer.Geometry.Add(line);

                // Extension lines get a drag node at their start
                if (GeomUtils.FloatEquals(Math.Abs(XcVector3.Dot((extLine.Points[0] - extLine.Points[1]).Normalized(), dim.ExtensionDirection)), 1f))
                {
                    XcPoint extNode = CreateDragNode(global::ale.jnh("", 59549));
                    extNode.Position = extLine.Points[0];
                    _dimSelectionLayer.Geometry.Add(extNode);
                }
            }

            // Measured points of the sub dimension
            if (textIndex < subDimInfos.Count)
            {
                SubDimInfo subDimInfo = subDimInfos[textIndex];
                if (dim.Style == eDimensionStyle.Chain)
                {
                    foreach (XcVector3 point in subDimInfo.Points)
                    {
                        AddHighlightPoint(point);
                    }
                }
                else
                {
                    AddHighlightPoint(subDimInfo.Points[0]);
                    AddHighlightPoint(dim.GetOrderedPoints()[0]);
                }
            }
            else if (dim.Style != eDimensionStyle.Chain)
            {
                AddHighlightPoint(dim.GetOrderedPoints().Last());
                AddHighlightPoint(dim.GetOrderedPoints()[0]);
            }

            // Text drag node at the text center
            XcPoint textNode = CreateDragNode(global::ale.jnh("", 58032) + text.Tag);
            XcVector3 textCenter = text.Position + text.DirectionRight * (text.GetTextWidth() / 2f);
            textCenter += text.DirectionDown * (text.GetTextHeight() / 2f);
            textNode.Position = textCenter;
            _dimSelectionLayer.Geometry.Add(textNode);

            // The line at the text's index is highlighted for every style.
            List<XcLines> lines = dim.GetLines();
            if (textIndex < lines.Count)
            {
                HighlightExtensionLine(lines[textIndex]);
            }

            // For chain dimensions the next extension line is highlighted too, plus the dimension
            // line between the two lines' second points.
            if (dim.Style == eDimensionStyle.Chain && textIndex + 1 < lines.Count)
            {
                HighlightExtensionLine(lines[textIndex + 1]);

                // Dimension line between both extension lines
                XcVector3 startPoint = lines[textIndex].Points[1];
                XcVector3 endPoint = lines[textIndex + 1].Points[1];
                // That segment is drawn only when it runs along DimensionDirection, and it is
                // moved back against the extension direction by Overlap.
                if (GeomUtils.FloatEquals(Math.Abs(XcVector3.Dot((startPoint - endPoint).Normalized(), dim.DimensionDirection)), 1f))
                {
                    XcLine dimLine = new XcLine() { StartPoint = startPoint, EndPoint = endPoint, HighlightColor = dim.HighlightColor, IsHighlighted = true, HitTestable = false };
                    XcMatrix overlapOffset = XcMatrix.CreateTranslation(-dim.ExtensionDirection * dim.Overlap);
                    dimLine.TransformBy(overlapOffset);
                    _dimSelectionLayer.Geometry.Add(dimLine);
                }
            }
        }

        /// <summary>
        /// Reacts only to one property of the main view model; for it, the selection is cleared,
        /// the document handler is attached, ActiveDimSet is reset and the document's geometry is
        /// added to the geometry layer.
        /// </summary>
        private void mainVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != global::ale.jnh("", 60713))
            {
                return;
            }

            ClearSelectionGeometry();

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            // Removing before adding keeps exactly one subscription when the same document is
            // announced again.
            doc.PropertyChanged -= ActiveDoc_PropertyChanged;
            doc.PropertyChanged += ActiveDoc_PropertyChanged;

            ActiveDimSet = null;

            XcTree technicalTree = doc.GetTree(eTreeStyle.Technical);
            if (technicalTree != null)
            {
                // Children of matching technical tree items are added hidden to the geometry
                // layer; ToList takes a snapshot of the matches before the loop.
                foreach (XcEntity ent in technicalTree.GetFlatTreeItems().Where(x => x.ImgSource == global::ale.jnh("", 62505)).ToList())
                {
                    foreach (XcEntity child in ent.Children)
                    {
                        if (child.Geometry != null)
                        {
                            child.Geometry.IsVisible = false;
                            _mainVM.GetGeometryLayer().Geometry.Add(child.Geometry);
                        }
                    }
                }
            }

            XcTree dimensionTree = doc.GetTree(eTreeStyle.Dimensions);
            if (dimensionTree != null)
            {
                // Chain dimensions from the dimension tree are also added hidden.
                foreach (XcEntity ent in dimensionTree.GetFlatTreeItems().Where(x => x.ImgSource == global::ale.jnh("", 58324)).ToList())
                {
                    if (ent.Geometry != null && ent.Geometry is XcChainDimension)
                    {
                        ent.Geometry.IsVisible = false;
                        _mainVM.GetGeometryLayer().Geometry.Add(ent.Geometry);
                    }
                }
            }

            XcTree geometryTree = doc.GetTree(eTreeStyle.Geometry);
            if (geometryTree == null)
            {
                return;
            }

            // Geometry tree items qualify only without an IfcObj, with geometry, and with one of
            // six image sources; one of those also requires a Geometry.Tag different from one
            // fixed value.
            foreach (XcEntity ent in geometryTree.GetFlatTreeItems().Where(x => x.IfcObj == null && x.Geometry != null &&
                                                                               (x.ImgSource == global::ale.jnh("", 60408)
                                                                                || x.ImgSource == global::ale.jnh("", 58067)
                                                                                || (x.ImgSource == global::ale.jnh("", 58064) && x.Geometry.Tag != global::ale.jnh("", 58195))
                                                                                || x.ImgSource == global::ale.jnh("", 61583)
                                                                                || x.ImgSource == global::ale.jnh("", 61496)
                                                                                || x.ImgSource == global::ale.jnh("", 63566))).ToList())
            {
                // The name of the nearest matching ancestor group decides treatment: one group is
                // added with its planes colored blue with a red outline, one group is skipped, and
                // anything else, including items without such a group, gets the document graphics
                // options.
                string groupName = GetGroupTreeName(ent);
                if (groupName == global::ale.jnh("", 61663))
                {
                    _mainVM.GetGeometryLayer().Geometry.Add(ent.Geometry);
                    if (ent.Geometry is XcGeometryGroup group)
                    {
                        foreach (XcGeometry child in group.Geometry)
                        {
                            if (child is XcPlane plane)
                            {
                                plane.DrawColor = XcColor.Blue;
                                plane.OutlineColor = new XcColor(255, 0, 0, 255);
                            }
                        }
                    }
                }
                else if (groupName == global::ale.jnh("", 61943))
                {
                    continue;
                }
                else
                {
                    _mainVM.GetGeometryLayer().Geometry.Add(ent.Geometry);
                    GraphicsOptionsManager.SetGraphicsOptions(doc, ent.Geometry, _mainVM.Settings, true);
                }
            }
        }

        /// <summary>
        /// Walks up the parents until one has a fixed image source and returns its TreeName; null
        /// when the root is reached first.
        /// </summary>
        private string GetGroupTreeName(XcEntity ent)
        {
            if (ent.Parent == null)
            {
                return null;
            }

            if (ent.Parent.ImgSource == global::ale.jnh("", 58974))
            {
                return ent.Parent.TreeName;
            }

            return GetGroupTreeName(ent.Parent);
        }

        /// <summary>
        /// Dispatches on the changed property name of the active document; nothing happens when no
        /// document is active.
        /// </summary>
        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            // One property change empties the dimension layer and stops there.
            if (e.PropertyName == global::ale.jnh("", 60379))
            {
                ClearDimensions();
                return;
            }

            // For a visible step, dimension set children that are not selected are hidden.
            if (e.PropertyName == global::ale.jnh("", 59725))
            {
                // Hide the unselected dimension sets of a visible step
                if (sender is XcEntity stepEnt && stepEnt.IsStep && stepEnt.IsVisible)
                {
                    foreach (XcEntity child in stepEnt.Children)
                    {
                        if (child.ImgSource == global::ale.jnh("", 60492) && !child.IsSelected)
                        {
                            child.IsVisible = false;
                        }
                    }
                }
            }
            else if (e.PropertyName == global::ale.jnh("", 63580))
            {
                // Selection changes in the erection tree are ignored.
                if (doc.ActiveTree?.Style == eTreeStyle.Erection)
                {
                    return;
                }

                // Cleared first, then set again below only when the selected entity's geometry is
                // a chain dimension.
                SelectedDimension = null;

                XcEntity selEnt = doc.SelectedEntity;
                if (selEnt != null)
                {
                    // ActiveDimSet becomes the selected entity or its parent when either has the
                    // dimension set image source, otherwise null.
                    if (selEnt.ImgSource == global::ale.jnh("", 60492))
                    {
                        ActiveDimSet = selEnt;
                    }
                    else if (selEnt.Parent != null && selEnt.Parent.ImgSource == global::ale.jnh("", 60492))
                    {
                        ActiveDimSet = selEnt.Parent;
                    }
                    else
                    {
                        ActiveDimSet = null;
                    }

                    if (selEnt.Geometry is XcChainDimension selDim)
                    {
                        SelectedDimension = selDim;
                    }

                    if (selEnt.IsFirstStepItemSelected && doc.StepItems.Count > 0)
                    {
                        doc.SelectedStepItem = doc.StepItems[0];
                    }

                    // A failed Enum.TryParse leaves dimType at the enum's default value. When the
                    // type differs, the DimensionType setter already rebuilds, so the early return
                    // avoids a second rebuild.
                    if (selEnt.IsDimensionEnabled)
                    {
                        Enum.TryParse(selEnt.DimensionType, out eDimensionType dimType);
                        if (DimensionType != dimType)
                        {
                            DimensionType = dimType;
                            return;
                        }
                    }
                }

                RebuildDimensions();
                _mainVM.Refresh();
            }
            else if (e.PropertyName == global::ale.jnh("", 58949))
            {
                // A step item selection hides every dimension set among the first entity's
                // siblings, then shows the selected item if it is itself a dimension set.
                if (doc.ActiveTree?.Style == eTreeStyle.Erection)
                {
                    return;
                }

                ActiveDimSet = null;

                XcEntityGroup stepItem = _mainVM.ActiveDoc.SelectedStepItem;
                if (stepItem == null || stepItem.Entities.Count < 1)
                {
                    return;
                }

                foreach (XcEntity sibling in stepItem.Entities[0].Parent.Children)
                {
                    if (sibling.ImgSource == global::ale.jnh("", 60492))
                    {
                        sibling.IsVisible = false;
                    }
                }

                // Only the first entity of the step item decides whether it is treated as a
                // dimension set.
                if (_mainVM.ActiveDoc.SelectedStepItem.Entities[0].ImgSource == global::ale.jnh("", 60492))
                {
                    ActiveDimSet = _mainVM.ActiveDoc.SelectedStepItem.Entities[0];
                    ActiveDimSet.IsVisible = true;
                }
                else
                {
                    if (_mainVM.ActiveDoc.SelectedStepItem.Entities[0].ImgSource == global::ale.jnh("", 57641))
                    {
                        // One image source ends the handler without any rebuild.
                        return;
                    }

                    XcEntityGroup selStepItem = _mainVM.ActiveDoc.SelectedStepItem;
                    // When a step is the selected entity, highlighting moves from all step items
                    // to the selected one.
                    if (_mainVM.ActiveDoc.SelectedEntity != null && _mainVM.ActiveDoc.SelectedEntity.IsStep)
                    {
                        foreach (XcEntityGroup group in _mainVM.ActiveDoc.StepItems)
                        {
                            foreach (XcEntity ent in group.Entities)
                            {
                                ent.IsHighlighted = false;
                            }
                        }

                        foreach (XcEntity ent in selStepItem.Entities)
                        {
                            ent.IsHighlighted = true;
                        }
                        _mainVM.Refresh();
                    }
                }

                RebuildDimensions();
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Ordinate mode builds in short form; other modes do not. The old dimensions are cleared
        /// only after the new ones are built, and a null result leaves the layer empty.
        /// </summary>
        public void Measure(List<XcEntity> ents)
        {
            bool useShort = false;
            if (DimensionType == eDimensionType.Ordinate)
            {
                useShort = true;
            }

            _ = _mainVM.Scene.ActiveCamera.GetViewDirection();
            _ = _mainVM.Scene.ActiveCamera.GetViewUpDirection();

            List<XcChainDimension> dims = DimensionBuilder.Build(ents, useShort, _mainVM.Scene.ActiveCamera);

            ClearDimensions();

            if (dims != null)
            {
                if (_isDimensionReversed)
                {
                    foreach (XcChainDimension dim in dims)
                    {
                        dim.IsReversed = true;
                    }
                }

                foreach (XcChainDimension dim in dims)
                {
                    _dimLayer.Geometry.Add(dim);
                }
            }

            _mainVM.Refresh();
        }

        /// <summary>
        /// Empties the dimension layer, removes highlights and redraws.
        /// </summary>
        public void ClearDimensions()
        {
            _dimLayer.Clear();
            ClearSelectionGeometry();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Only piece documents rebuild; geometry documents lose their dimensions, and technical,
        /// model and other documents are left unchanged.
        /// </summary>
        public void RebuildDimensions()
        {
            ClearSelectionGeometry();

            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            switch (_mainVM.ActiveDoc.GetDocType())
            {
                case eDocType.Technical:
                    // Non editable dimensions do not need to be rebuilt 
                    return;
                case eDocType.Geometry:
                    // *.xcl
                    ClearDimensions();
                    return;
                case eDocType.Piece:
                    // *.xcp
                    RebuildPieceDimensions();
                    return;
                case eDocType.Model:
                default:
                    return;
            }

        }

        public void RebuildPieceDimensions(List<XcEntity> entsToDim = null)
        {
            // Collect entities
            if (entsToDim == null)
            {
                // When no list is given, the entities come from the current selection.
                entsToDim = GetEntitiesToDimension(false);
            }

            // Update the dimensionSet 
            UpdateDimensionSet();

            // If current dimension set is active dimension set, then we'll edit that
            // Otherwise, we'll just display the tmp (active) dimensions (ie regular preview mode)
            if (ActiveDimSet != null)
            {
                return;
            }

            if (DimensionType == eDimensionType.WorkPoints)
            {
                MeasureWorkPoints(entsToDim, false);
                return;
            }
            else if (DimensionType == eDimensionType.WorkPointsFlipped)
            {
                MeasureWorkPoints(entsToDim, true);
                return;
            }
            else if (DimensionType == eDimensionType.HighSide)
            {
                MeasureHighSide(entsToDim);
                return;
            }
            else if (DimensionType == eDimensionType.LowSide)
            {
                MeasureLowSide(entsToDim);
                return;
            }
            else if (DimensionType == eDimensionType.Clearances)
            {
                MeasureClearances(entsToDim);
                return;
            }
            else if (_dimType == eDimensionType.None)
            {
                ClearDimensions();
                return;
            }

            Measure(entsToDim);
        }

        public void UpdateDimensionSet()
        {
            // Always cleared, so with no ActiveDimSet the layer ends up empty until a measure path
            // refills it.
            _dimLayer.Clear();

            if (ActiveDimSet != null)
            {
                bool useShort = false;
                if (_dimType == eDimensionType.Ordinate)
                {
                    useShort = true;
                }

                // cam.ViewDirection is the same for ortho and persp cams
                // However, this method works for both cams
                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();
                XcVector3 viewUpDirection = _mainVM.Scene.ActiveCamera.GetViewUpDirection();

                // Check for dimension members that no longer exist 
                // This step cannot be an IsSelected event since NUMEROUS items can be created/deleted in a selection set
                List<XcEntity> entsToDim = GetEntitiesToDimension(false);
                // Orphan removal is skipped when no entities are found, so an empty selection does
                // not strip every point from the set.
                if(entsToDim.Count > 0)
                {
                    DimensionChecker.RemoveOrphanedPoints(ActiveDimSet, entsToDim);
                }
                
                // Build all of the dimensions (points, items, dimensions and texts)
                List<XcChainDimension> dims = DimensionBuilder.Build(ActiveDimSet.DimensionSet, useShort, _mainVM.Scene.ActiveCamera);

                if (dims != null)
                {
                    foreach (XcChainDimension dim in dims)
                    {
                        // Assigns the flag both ways, unlike the measure paths, which only set it
                        // when true.
                        dim.IsReversed = _isDimensionReversed;

                        _dimLayer.Geometry.Add(dim);
                    }
                }

                // Add any other children to the layer (this includes the End node, which returns an XcPoint)
                if (ActiveDimSet.Children.Any(x => x.ImgSource == global::ale.jnh("", 61535) && x.Geometry is XcGeometryGroup))
                {
                    foreach (var child in ActiveDimSet.Children.Where(x => x.Geometry is XcGeometryGroup))
                    {
                        _dimLayer.Geometry.Add(child.Geometry);
                    }
                }

                XcColor selActiveColor = _mainVM.Settings.UserSettings.SelectedItemColor;
                List<XcChainDimension> dimsInSelectedSet = XcUtils.GetDims(ActiveDimSet);

                // Dimensions found in the set are drawn black, highlighted in the selected item
                // color and have their text turned toward the current camera.
                foreach (XcChainDimension dim in dimsInSelectedSet)
                {
                    // Set the colors of the dim to match the dimension colors of the active dimension set
                    dim.DrawColor = XcColor.Black;
                    dim.HighlightColor = selActiveColor;

                    DimensionBuilder.SetDimTextOrientation(dim, _mainVM.Scene.ActiveCamera);

                    _dimLayer.Geometry.Add(dim);
                }
            }

            _mainVM.Refresh();
            return;
        }


        /// <summary>
        /// The second parameter is passed through to WorkPointBuilder.Build; RebuildPieceDimensions
        /// passes false for WorkPoints and true for WorkPointsFlipped.
        /// </summary>
        public void MeasureWorkPoints(List<XcEntity> ents, bool useShort)
        {
            // cam.ViewDirection is the same for ortho and persp cams
            // However, this method works for both cams
            XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();
            XcVector3 viewUpDirection = _mainVM.Scene.ActiveCamera.GetViewUpDirection();

            List<XcGeometry> dims = WorkPointBuilder.Build(ents, useShort, _mainVM.Scene.ActiveCamera);

            ClearDimensions();

            if (_isDimensionReversed)
            {
                // The builder returns general geometry, so only chain dimensions get IsReversed;
                // everything else is added as it is.
                foreach (var dim in dims) if (dim is XcChainDimension) ((XcChainDimension)dim).IsReversed = true;
            }

            foreach (XcGeometry dim in dims)
            {
                _dimLayer.Geometry.Add(dim);
            }

            _mainVM.Refresh();
            return;
        }


        public void MeasureHighSide(List<XcEntity> ents)
        {
            // cam.ViewDirection is the same for ortho and persp cams
            // However, this method works for both cams
            _ = _mainVM.Scene.ActiveCamera.GetViewDirection();
            _ = _mainVM.Scene.ActiveCamera.GetViewUpDirection();

            // Built in the long form, as is MeasureLowSide.
            List<XcChainDimension> dims = DimensionBuilder.BuildHighSide(ents, false, _mainVM.Scene.ActiveCamera);

            ClearDimensions();

            if (_isDimensionReversed)
            {
                foreach (XcChainDimension dim in dims)
                {
                    dim.IsReversed = true;
                }
            }

            foreach (XcChainDimension dim in dims)
            {
                _dimLayer.Geometry.Add(dim);
            }

            _mainVM.Refresh();
            return;
        }

        public void MeasureLowSide(List<XcEntity> ents)
        {
            // cam.ViewDirection is the same for ortho and persp cams
            // However, this method works for both cams
            _ = _mainVM.Scene.ActiveCamera.GetViewDirection();
            _ = _mainVM.Scene.ActiveCamera.GetViewUpDirection();

            List<XcChainDimension> dims = DimensionBuilder.BuildLowSide(ents, false, _mainVM.Scene.ActiveCamera);

            ClearDimensions();

            if (_isDimensionReversed)
            {
                foreach (XcChainDimension dim in dims)
                {
                    dim.IsReversed = true;
                }
            }

            foreach (XcChainDimension dim in dims)
            {
                _dimLayer.Geometry.Add(dim);
            }

            _mainVM.Refresh();
            return;
        }


        public void MeasureClearances(List<XcEntity> ents)
        {
            // Cleared first, so each early return below leaves no dimensions.
            ClearDimensions();

            XcTree selTree = _mainVM.ActiveDoc?.ActiveTree;
            if (selTree == null || selTree.Style != eTreeStyle.Technical)
            {
                return;
            }

            // Needs the technical tree, at least one model and the concrete entity before anything
            // is measured.
            List<XcModel> models = GetModelsToClear(ents);
            if (models.Count <= 0)
            {
                return;
            }

            XcEntity paEnt = XcUtils.GetPAConcreteEntity(selTree.GetFlatTreeItems());
            if (paEnt == null)
            {
                return;
            }

            // Collect the concrete outlines (top faces, blockouts, end and side faces)
            List<XcLines> paOutPolys = new List<XcLines>();
            ConcreteInfoPrefs prefs = default(ConcreteInfoPrefs);
            prefs.MinBlockoutLengthFeet = _mainVM.Settings.UserSettings.MinBlockoutLengthFeet;
            prefs.MinBlockoutWidthFeet = _mainVM.Settings.UserSettings.MinBlockoutWidthFeet;
            ConcreteInfo concreteInfo = ConcreteInfoManager.GetConcreteInfo(paEnt, prefs, null);

            paOutPolys.Add(concreteInfo.GetFacesPerimeter(false, concreteInfo.TopFaces1));
            paOutPolys.Add(concreteInfo.GetFacesPerimeter(false, concreteInfo.TopFaces2));
            paOutPolys.AddRange(concreteInfo.GetBlockoutPolygonsTop());

            foreach (XcFace face in concreteInfo.EndFacesAll)
            {
                paOutPolys.AddRange(face.Polygons);
            }
            foreach (XcFace face in concreteInfo.SideFacesAll)
            {
                paOutPolys.AddRange(face.Polygons);
            }

            List<XcLine> paOutLinesClearance = GeomUtils.GetLinesFromPolygons(paOutPolys);

            XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();
            eView viewType = CamUtils.GetViewType(_mainVM.Scene.ActiveCamera);
            XcVector3 paCenterPoint = paEnt.Geometry.GetExtents(true).GetCenterPoint();

            // Build the dimensions
            List<XcChainDimension> clearanceDims = new List<XcChainDimension>();
            // Dimensions longer than 2.999 inches, converted to meters, are dropped.
            float maxDist = GeomUtils.InchesToMeters(2.999f);

            foreach (XcLine paLine in paOutLinesClearance)
            {
                // Each outline line is moved by the concrete transform in place before it is
                // compared with the meshes.
                paLine.TransformBy(concreteInfo.Transform);

                foreach (XcModel clearanceModel in models)
                {
                    foreach (XcMesh mesh in clearanceModel.Meshes)
                    {
                        // When a mesh has a line parallel to the concrete edge within tolerance,
                        // the gap is measured at the edge's midpoint; GetDimensionPoints puts the
                        // mesh point first and the edge point second.
                        XcLine clearanceLine = GeomUtils.GetClosestParallelLine(mesh, paLine, viewDirection, _mainVM.Settings.UserSettings.ParalellTolerance);

                        if (clearanceLine != null)
                        {
                            // Measure distance from obstruction to the concrete edge
                            List<XcVector3> points = GetDimensionPoints(clearanceLine, paLine, XcVector3.Lerp(paLine.StartPoint, paLine.EndPoint, 0.5f));

                            if (points.Count > 1)
                            {
                                XcVector3 pointClearanceLine = points[0];
                                XcVector3 pointPaLine = points[1];

                                if (GeomUtils.Distance(pointClearanceLine, pointPaLine) > maxDist)
                                {
                                    continue;
                                }

                                var vertDim = DimensionBuilder.BuildVertical(pointClearanceLine, pointPaLine, new PointInfo() { Type = eDimensionEntityType.Line }, new PointInfo() { Type = eDimensionEntityType.Line }, _mainVM.Scene.ActiveCamera);
                                var horzDim = DimensionBuilder.BuildHorizontal(pointClearanceLine, pointPaLine, new PointInfo() { Type = eDimensionEntityType.Line }, new PointInfo() { Type = eDimensionEntityType.Line }, _mainVM.Scene.ActiveCamera);

                                clearanceDims.Add(vertDim);
                                clearanceDims.Add(horzDim);
                            }
                        }
                        else
                        {
                            // Measure to the bar ends facing the concrete edge
                            foreach (XcFace face in DimensionPoints.GetBarEndFaces(clearanceModel))
                            {
                                XcVector3 transFacingDir = XcVector3.TransformVector(face.GetFacingDirection(false), mesh.Transform);
                                float angleDeg = GeomUtils.RadToDeg(XcVector3.CalculateAngle(transFacingDir, paLine.Direction.Normalized()));
                                if (!GeomUtils.FloatEquals(Math.Abs(angleDeg), 90f))
                                {
                                    continue;
                                }

                                XcExtents ex = face.GetExtents(true);
                                XcVector3 center = ex.GetCenterPoint();
                                float minZ = ex.MinZ;
                                float maxZ = ex.MaxZ;

                                XcVector3 closestPoint = GeomUtils.GetClosestToSegment(paLine.StartPoint, paLine.EndPoint, center);
                                // The face center is moved to the face's lowest or highest Z,
                                // toward the edge's Z. Example: a face from Z 1.0 to 1.2 with
                                // center 1.1 and closest Z 0.5 uses 1.0.
                                if (!GeomUtils.FloatEquals(closestPoint.Z, center.Z))
                                {
                                    if (closestPoint.Z < center.Z)
                                    {
                                        center.Z = minZ;
                                    }
                                    else
                                    {
                                        center.Z = maxZ;
                                    }
                                }

                                if (GeomUtils.Distance(center, closestPoint) > maxDist)
                                {
                                    continue;
                                }

                                // Each qualifying pair yields a vertical and a horizontal
                                // dimension.
                                var vertDim = DimensionBuilder.BuildVertical(center, closestPoint, new PointInfo(), new PointInfo(), _mainVM.Scene.ActiveCamera);
                                var horzDim = DimensionBuilder.BuildHorizontal(center, closestPoint, new PointInfo(), new PointInfo(), _mainVM.Scene.ActiveCamera);

                                clearanceDims.Add(vertDim);
                                clearanceDims.Add(horzDim);
                            }
                        }
                    }
                }
            }

            foreach (var dim in clearanceDims)
            {
                // Dimensions whose ToString starts with '<' are skipped.
                if (dim.ToString().StartsWith('<'))
                {
                    continue;
                }

                // Unless the concrete name contains a fixed substring, dimensions on the far side
                // of the concrete center are dropped for the current view. Example: in Front view,
                // any point with X greater than the center's X drops the dimension.
                if (!paEnt.Name.ToLower().Contains(global::ale.jnh("", 61159)))
                {
                    bool isAnyPointMaxX = dim.Points.Any(x => x.X > paCenterPoint.X);
                    bool isAnyPointMinX = dim.Points.Any(x => x.X < paCenterPoint.X);
                    bool isAnyPointMaxY = dim.Points.Any(x => x.Y > paCenterPoint.Y);
                    bool isAnyPointMinY = dim.Points.Any(x => x.Y < paCenterPoint.Y);

                    switch (viewType)
                    {
                        case eView.Front:
                            if (isAnyPointMaxX)
                            {
                                continue;
                            }
                            break;
                        case eView.Back:
                            if (isAnyPointMinX)
                            {
                                continue;
                            }
                            break;
                        case eView.Left:
                            if (isAnyPointMaxY)
                            {
                                continue;
                            }
                            break;
                        case eView.Right:
                            if (isAnyPointMinY)
                            {
                                continue;
                            }
                            break;
                        default:
                            break;
                    }
                }

                DimensionLayer.Geometry.Add(dim);
            }

            // Text is turned to face the camera once, after all dimensions are added.
            _mainVM.ViewManager.SetTextOrientation();
            _mainVM.Refresh();
            return;
        }

        private List<XcModel> GetModelsToClear(List<XcEntity> ents)
        {
            // Returns an empty list outside the technical tree.
            List<XcModel> models = new List<XcModel>();

            XcTree selTree = _mainVM.ActiveDoc?.ActiveTree;
            if (selTree == null || selTree.Style != eTreeStyle.Technical)
            {
                return models;
            }

            // Entities with one of three image sources count, and only if their geometry is an
            // XcModel.
            foreach (var ent in ents.Where(x => x.ImgSource == global::ale.jnh("", 62395)
                                                || x.ImgSource == global::ale.jnh("", 59098)
                                                || x.ImgSource == global::ale.jnh("", 57662)))
            {
                if (ent.Geometry is XcModel model)
                {
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// Builds the list that the measure paths dimension. Technical documents return every
        /// drawing space item; the measure tool returns the visible items of the active tree;
        /// otherwise the selection, or the given step, decides, and for pieces the concrete entity
        /// is appended last.
        /// </summary>
        public List<XcEntity> GetEntitiesToDimension(bool ignoreSelectedStepItem, bool isMeasureTool = false, XcEntity step = null, XcEntity concreteEnt = null)
        {
            List<XcEntity> ents = new List<XcEntity>();

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return ents;
            }

            eDocType docType = doc.GetDocType();
            if (docType == eDocType.Technical)
            {
                // (Leafed) DRAWING SPACE TREE
                XcTree tree = doc.GetTree(eTreeStyle.DrawingSpace);
                if (tree != null)
                {
                    ents.AddRange(tree.GetFlatTreeItems());
                }
                return ents;
            }

            if (isMeasureTool)
            {
                foreach (XcEntity treeItem in doc.ActiveTree.GetFlatTreeItems())
                {
                    if (treeItem.IsVisible)
                    {
                        ents.Add(treeItem);
                    }
                }
                return ents;
            }

            // Starting entity
            XcEntity selEnt = doc.SelectedEntity;
            // If a new step is added, select that step, A regular ordinate will be created
            if (step != null)
            {
                selEnt = step;
            }

            if (selEnt == null)
            {
                return ents;
            }

            XcEntity parEnt = null;
            // For pieces, the concrete entity comes from the active tree unless one is passed in;
            // without it an error is logged and an empty list is returned.
            if (docType == eDocType.Piece)
            {
                if (concreteEnt == null)
                {
                    // *.xcp
                    parEnt = XcUtils.GetPAConcreteEntity(doc.ActiveTree.Items);
                    if (parEnt == null)
                    {
                        logger.Error(global::ale.jnh("", 63176));
                        return ents;
                    }
                }
                else
                {
                    parEnt = concreteEnt;
                }

            }

            // With no physical object, include all children geometries
            #region No Physical Object
            if (selEnt.IfcObj == null)
            {
                // Entities without a physical object contribute children with model or group
                // geometry; which children depends on the selected step item and the entity's
                // image source.
                if ((!ignoreSelectedStepItem) && doc.SelectedStepItem != null)
                {
                    // A step item with the subgroup image source uses the selected entity's
                    // children; other step items use the step item's own entities.
                    if (doc.SelectedStepItem.ImgSource == global::ale.jnh("", 59177))
                    {
                        // SUBGROUPS
                        foreach (XcEntity geomChild in selEnt.Children)
                        {
                            if (geomChild.Geometry != null)
                                if (geomChild.Geometry is XcModel || geomChild.Geometry is XcGeometryGroup)
                                {
                                    ents.Add(geomChild);
                                }
                        }
                        if (!ents.Contains(parEnt))
                            ents.Add(parEnt);
                    }
                    else
                    {
                        // STEP ITEMS
                        foreach (XcEntity child in doc.SelectedStepItem.Entities)
                        {
                            if (child.Geometry != null)
                                if (child.Geometry is XcModel || child.Geometry is XcGeometryGroup)
                                {
                                    ents.Add(child);
                                }
                        }
                    }
                }
                else if (selEnt.ImgSource == global::ale.jnh("", 59177))
                {
                    // STEP SUBGROUPS
                    if (selEnt.Parent != null && selEnt.Parent.IsStep)
                    {
                        foreach (XcEntity stepSubGroup in selEnt.Parent.Children)
                        {
                            if (stepSubGroup.Geometry != null)
                                if (stepSubGroup.Geometry is XcModel || stepSubGroup.Geometry is XcGeometryGroup)
                                {
                                    ents.Add(stepSubGroup);
                                }
                        }
                    }

                    if (!ents.Contains(parEnt))
                        ents.Add(parEnt);
                }
                else
                {
                    foreach (XcEntity child in selEnt.Children)
                    {
                        if (child.Geometry != null)
                            if (child.Geometry is XcModel || child.Geometry is XcGeometryGroup)
                            {
                                ents.Add(child);
                            }
                    }
                }
            }
            #endregion No Physical Object
            // Otherwise, it's just the single ent itself that we're dimensioning (for IFCs)
            else
            {
                ents.Add(selEnt);
            }

            // Add the parEnt to the dim list
            if (ents.Count > 0 && !ents.Contains(parEnt))
            {
                if (parEnt != null)
                    ents.Add(parEnt);
            }

            return ents;
        }
        /// <summary>
        /// Returns the appropriate method to compute each dim type
        /// </summary>
        /// <param name="ent1"></param>
        /// <param name="ent2"></param>
        /// <param name="ent2HitPt"></param>
        /// <returns></returns>
        public List<XcVector3> GetDimensionPoints(XcGeometry ent1, XcGeometry ent2, XcVector3 ent2HitPt)
        {
            List<XcVector3> points = new List<XcVector3>();

            if (ent1 is XcLine && ent2 is XcLine)
            {
                // Determine the dimension points for these two "items"
                XcLine line1 = ent1 as XcLine;
                XcLine line2 = ent2 as XcLine;

                // ############################################### 
                // Check that both lines are parallel (angle between zero & 180)
                if (!GeomUtils.AreParallel(line1, line2, _mainVM.Settings.UserSettings.ParalellTolerance))
                {
                    _mainVM.DisplayMessage(global::ale.jnh("", 59514));
                }
                else
                {
                    // We need the closest pt to line 1
                    XcVector3 pt1Closest = GeomUtils.GetClosestToLine(line1.StartPoint, line1.EndPoint, ent2HitPt);
                    points.Add(pt1Closest);
                    points.Add(ent2HitPt);
                }
            }
            else if (ent1 is XcLine && ent2 is XcPoint)
            {
                XcLine line = ent1 as XcLine;
                XcPoint pt = ent2 as XcPoint;

                XcVector3 ptOnLine = GeomUtils.GetClosestToLine(line.StartPoint, line.EndPoint, pt.Position);
                points.Add(ptOnLine);
                points.Add(pt.Position);
            }
            else if (ent2 is XcLine && ent1 is XcPoint)
            {
                XcLine line = ent2 as XcLine;
                XcPoint pt = ent1 as XcPoint;

                XcVector3 ptOnLine = GeomUtils.GetClosestToLine(line.StartPoint, line.EndPoint, pt.Position);
                points.Add(pt.Position);
                points.Add(ptOnLine);
            }
            // Line vs Mesh
            else if (ent1 is XcLine && ent2 is XcMesh)
            {
                XcLine line = ent1 as XcLine;
                XcMesh mesh = ent2 as XcMesh;

                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();

                // Check that both items are parallel, if so, draw the dim
                // If not, don't add anything to the points
                XcLine meshClosestToLine = GeomUtils.GetClosestParallelLine(mesh, line, viewDirection, _mainVM.Settings.UserSettings.ParalellTolerance);
                if (meshClosestToLine == null)
                {
                    _mainVM.DisplayMessage(global::ale.jnh("", 60661));
                }
                else
                {
                    /// Assumes the dimensioned line is behaving orthogonally, will want to change this for planar selections
                    XcVector3 ptOnLine = GeomUtils.GetClosestToLine(line.StartPoint, line.EndPoint, ent2HitPt);
                    XcVector3 ptOnMesh = GeomUtils.GetClosestToLine(meshClosestToLine.StartPoint, meshClosestToLine.EndPoint, ent2HitPt);

                    points.Add(ptOnLine);
                    points.Add(ptOnMesh);
                }
            }
            else if (ent2 is XcLine && ent1 is XcMesh)
            {
                XcLine line = ent2 as XcLine;
                XcMesh mesh = ent1 as XcMesh;

                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();

                XcLine meshClosestToLine = GeomUtils.GetClosestParallelLine(mesh, line, viewDirection, _mainVM.Settings.UserSettings.ParalellTolerance);
                if (meshClosestToLine == null)
                {
                    _mainVM.DisplayMessage(global::ale.jnh("", 60661));
                }
                else
                {
                    /// Assumes the dimensioned line is behaving orthogonally, will want to change this for planar selections
                    XcVector3 ptOnLine = GeomUtils.GetClosestToLine(line.StartPoint, line.EndPoint, ent2HitPt);
                    XcVector3 ptOnMesh = GeomUtils.GetClosestToLine(meshClosestToLine.StartPoint, meshClosestToLine.EndPoint, ent2HitPt);

                    points.Add(ptOnMesh);
                    points.Add(ptOnLine);
                }
            }
            // Point vs Mesh
            else if (ent1 is XcPoint && ent2 is XcMesh)
            {
                XcPoint point = ent1 as XcPoint;
                XcMesh mesh = ent2 as XcMesh;

                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();

                // The mesh point is the one GeomUtils.GetClosestPoint gives for the point and the
                // view direction.
                XcVector3 ptOnMesh = GeomUtils.GetClosestPoint(point.Position, mesh, viewDirection);
                points.Add(point.Position);
                points.Add(ptOnMesh);
            }
            else if (ent1 is XcMesh && ent2 is XcPoint)
            {
                XcMesh mesh = ent1 as XcMesh;
                XcPoint point = ent2 as XcPoint;

                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();

                XcVector3 ptOnMesh = GeomUtils.GetClosestPoint(point.Position, mesh, viewDirection);
                points.Add(ptOnMesh);
                points.Add(point.Position);
            }
            else if (ent1 is XcMesh && ent2 is XcMesh)
            {
                // Two meshes cannot be measured; a message is shown and no points are returned.
                _mainVM.DisplayMessage(global::ale.jnh("", 62706));
            }
            // Point vs Point
            else if (ent1 is XcPoint && ent2 is XcPoint)
            {
                XcPoint point1 = ent1 as XcPoint;
                XcPoint point2 = ent2 as XcPoint;

                points.Add(point1.Position);
                points.Add(point2.Position);
            }


            // ###############################
            // Dimension points:
            // XcPoints vs XcPoints
            // Special treatment for point on same line dims
            else if (ent1 is XcPoints pts &&
                     ent2 is XcPoints pts2 &&
                     pts == pts2)
            {
                var point1 = pts.Points[pts.Highlighted[0]];
                var point2 = pts.Points[pts.Highlighted[1]];

                points.Add(point1);
                points.Add(point2);
            }
            else if (ent1 is XcPoints pts1 &&
                     ent2 is XcPoints pts3)
            {
                var idx1 = pts1.Highlighted[0];
                var idx2 = pts3.Highlighted[0];
                var pt1 = pts1.Points[idx1];
                var pt2 = pts3.Points[idx2];

                points.Add(pt1);
                points.Add(pt2);

            }
            else if (ent1 is XcPoints pts4 &&
                     ent2 is XcLine line1)
            {
                var point1 = pts4.Points[pts4.Highlighted[0]];
                var point2 = GeomUtils.GetClosestToLine(line1.StartPoint, line1.EndPoint, point1);
                points.Add(point1);
                points.Add(point2);
            }
            else if (ent1 is XcLine line2 &&
                     ent2 is XcPoints pts5)
            {
                var point1 = pts5.Points[pts5.Highlighted[0]];
                var point2 = GeomUtils.GetClosestToLine(line2.StartPoint, line2.EndPoint, point1);
                points.Add(point2);
                points.Add(point1);
            }
            else if (ent1 is XcPoints pts6 &&
                     ent2 is XcMesh mesh1)
            {
                var viewDirection1 = _mainVM.Scene.ActiveCamera.GetViewDirection();

                var point1 = pts6.Points[pts6.Highlighted[0]];
                var point2 = GeomUtils.GetClosestPoint(point1, mesh1, viewDirection1);
                points.Add(point1);
                points.Add(point2);
            }
            else if (ent1 is XcMesh mesh2 &&
                     ent2 is XcPoints pts7)
            {
                var viewDirection2 = _mainVM.Scene.ActiveCamera.GetViewDirection();

                var point1 = pts7.Points[pts7.Highlighted[0]];
                var point2 = GeomUtils.GetClosestPoint(point1, mesh2, viewDirection2);
                points.Add(point2);
                points.Add(point1);

            }

            return points;
        }

        /// <summary>
        /// Get the type of dimension for each entity
        /// </summary>
        /// <param name="ent"></param>
        public PointInfo GetDimensionEntityType(XcGeometry ent)
        {
            // Lines and meshes both map to the Line type and points to the Point type; any other
            // geometry keeps a default PointInfo.
            PointInfo pointInfo = new PointInfo();
            // Line
            if (ent is XcLine)
            {
                pointInfo = new PointInfo() { Type = eDimensionEntityType.Line }; // a line with added offsets is closer to how chain, ordinate dims measure side to side
            }

            // Point
            else if (ent is XcPoint || ent is XcPoints)
            {
                pointInfo = new PointInfo() { Type = eDimensionEntityType.Point };
            }

            // Mesh
            else if (ent is XcMesh)
            {
                pointInfo = new PointInfo() { Type = eDimensionEntityType.Line };
            }

            return pointInfo;

        }

        private void IsDimensionReversedCommandFunction()
        {
            // Goes through the property, so each toggle rebuilds the dimensions.
            IsDimensionReversed = !IsDimensionReversed;
        }

        /// <summary>
        /// Converts the displayed dimension texts of the dimension layer to inches
        /// </summary>
        private void ShowInches()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                _mainVM.DisplayMessage(global::ale.jnh("", 61476));
                return;
            }

            _ = doc.ActiveTree.Items[0];

            // Rewrites the texts of chain dimensions on the dimension layer in place; start and
            // end texts are skipped.
            foreach (XcChainDimension dim in _dimLayer.Geometry.OfType<XcChainDimension>())
            {
                foreach (XcText3d text in dim.GetTexts())
                {
                    if (text.Text == dim.StartText || text.Text == dim.EndText)
                    {
                        continue;
                    }

                    if (_mainVM.Settings.UserSettings.SelectedMeasurementUnits == global::ale.jnh("", 60199))
                    {
                        // In the first unit mode a fixed substring is removed and the number
                        // multiplied by 100; text that does not parse is left unchanged.
                        string valueText = text.Text.Replace(global::ale.jnh("", 58781), "");
                        if (float.TryParse(valueText, out float value))
                        {
                            text.Text = (value * 100f).ToString() + global::ale.jnh("", 59711);
                        }
                    }
                    else if (_mainVM.Settings.UserSettings.SelectedMeasurementUnits == global::ale.jnh("", 58717))
                    {
                        // Feet text: trailing apostrophes are trimmed and the value times 12 is
                        // rounded to two decimals. Example: 2.5 becomes 30.
                        string feetText = text.Text.TrimEnd('\'');
                        if (float.TryParse(feetText, out float feet))
                        {
                            text.Text = Math.Round((double)(feet * 12f), 2).ToString() + global::ale.jnh("", 58084);
                        }
                    }
                    else if (_mainVM.Settings.UserSettings.SelectedMeasurementUnits == global::ale.jnh("", 58011))
                    {
                        // Text split at '-' becomes feet and inches; a space in the inch part
                        // separates a fraction that is kept as text. Example: feet 3 and inches 4
                        // give 40. These use double.Parse, so parts that do not reduce to numbers
                        // throw a FormatException.
                        string[] parts = text.Text.Split('-', StringSplitOptions.None);
                        if (parts.Length > 1)
                        {
                            string feetPart = Regex.Replace(parts[0], global::ale.jnh("", 60610), "");
                            string inchPart = parts[1];
                            string fractionPart = "";

                            string[] inchParts = inchPart.Split(' ', StringSplitOptions.None);
                            if (inchParts.Length > 1)
                            {
                                inchPart = inchParts[0];
                                fractionPart = global::ale.jnh("", 59025) + inchParts[1].Replace(global::ale.jnh("", 58084), "");
                            }

                            double inches = double.Parse(Regex.Replace(inchPart, global::ale.jnh("", 60610), ""));
                            double totalInches = double.Parse(feetPart) * 12d + inches;
                            text.Text = totalInches.ToString() + fractionPart + global::ale.jnh("", 58084);
                        }
                    }
                }
            }

            _mainVM.Refresh();
        }

        public static XcVector3 MouseToPlanePoint(float mouseX, float mouseY, XcVector3 planeOrigin, XcVector3 planeNormal, XcCamera camera)
        {
            // Unprojects the mouse at depths 0 and 1 to get a ray.
            XcVector3 nearPoint = camera.ScreenToWorldPoint(mouseX, mouseY, 0f);
            XcVector3 farPoint = camera.ScreenToWorldPoint(mouseX, mouseY, 1f);
            XcVector3 rayDir = farPoint - nearPoint;
            rayDir.Normalize();

            // The start point is pulled back along the ray, 1000 units for orthographic and 0.1
            // for perspective cameras, before intersecting the line through both points with the
            // plane.
            if (!camera.IsPerspective)
            {
                nearPoint -= rayDir * 1000f;
            }
            else
            {
                nearPoint -= rayDir * 0.1f;
            }

            return GeomUtils.isect_line_plane_v3(nearPoint, farPoint, planeOrigin, planeNormal, false);
        }

        public static float GetDistanceToDimLine(float mouseX, float mouseY, XcChainDimension dim, XcVector3 extDir, XcCamera camera)
        {
            // NaN signals failure: no points, or a mouse ray that does not meet the plane.
            if (dim.GetPointCount() < 1)
            {
                return float.NaN;
            }

            XcVector3 planeOrigin = dim.GetPoint(0);
            XcVector3 planeNormal = XcVector3.Cross(dim.DimensionDirection, extDir);
            planeNormal.Normalize();

            XcVector3 mousePoint = MouseToPlanePoint(mouseX, mouseY, planeOrigin, planeNormal, camera);
            if (GeomUtils.IsVectorNaN(mousePoint))
            {
                return float.NaN;
            }

            // Distance from the mouse point to the line through the first point along
            // DimensionDirection. Example: with extDir +Y and the line at Y 0, a mouse at Y 3
            // gives 3 and a mouse at Y -2 gives -2.
            XcVector3 toLine = GeomUtils.GetClosestToLine(dim.GetPoint(0), dim.GetPoint(0) + dim.DimensionDirection, mousePoint) - mousePoint;
            float dist = toLine.Length;
            toLine.Normalize();

            // Negative when the mouse is on the opposite side of the extension direction
            if (XcVector3.Dot(extDir, toLine) > 0f)
            {
                dist *= -1f;
            }

            return dist;
        }

        /// <summary>
        /// Stores a text's dragged position as offsets from the first ordered point: the
        /// GeomUtils.dist_to_plane_normalized_v3 values against planes through that point with
        /// normals DimensionDirection and ExtensionDirection. Example: offsets 1.5 and 0.3 are
        /// stored as (1.5, 0.3, 0).
        /// </summary>
        public void DragDimensionText(XcChainDimension dim, XcPoint textNode, XcVector3 mousePos, MainWindowViewModel mainVM)
        {
            XcVector3 origin = dim.GetOrderedPoints()[0];
            XcVector3 planeNormal = XcVector3.Cross(dim.DimensionDirection, dim.ExtensionDirection);
            planeNormal.Normalize();

            XcVector3 mousePoint = MouseToPlanePoint(mousePos.X, mousePos.Y, origin, planeNormal, mainVM.Scene.ActiveCamera);
            float distAlongDim = GeomUtils.dist_to_plane_normalized_v3(mousePoint, origin, dim.DimensionDirection);
            float distAlongExt = GeomUtils.dist_to_plane_normalized_v3(mousePoint, origin, dim.ExtensionDirection);

            // Same key rule as in OnMouseDoubleClick, so the entry written here is the one a
            // double click removes.
            string textKey = textNode.Tag.Substring(textNode.Tag.IndexOf(global::ale.jnh("", 63601)) + 1);
            dim.TextPositions[textKey] = new XcVector3(distAlongDim, distAlongExt, 0f);
            dim.NeedsRebuild = true;

            // Marks the document modified so the moved text counts as an unsaved change.
            if (mainVM.ActiveDoc != null)
            {
                mainVM.ActiveDoc.IsModified = true;
            }

            mainVM.Refresh();
        }

        /// <summary>
        /// Same projection as the camera overload, but the perspective choice comes from the passed
        /// flag instead of the camera.
        /// </summary>
        public static XcVector3 MouseToPlanePoint(float mouseX, float mouseY, XcVector3 planeOrigin, XcVector3 planeNormal, bool perspectiveEnabled, MainWindowViewModel mainVM)
        {
            XcVector3 nearPoint = mainVM.Scene.ActiveCamera.ScreenToWorldPoint(mouseX, mouseY, 0f);
            XcVector3 farPoint = mainVM.Scene.ActiveCamera.ScreenToWorldPoint(mouseX, mouseY, 1f);
            XcVector3 rayDir = farPoint - nearPoint;
            rayDir.Normalize();

            if (!perspectiveEnabled)
            {
                nearPoint -= rayDir * 1000f;
            }
            else
            {
                nearPoint -= rayDir * 0.1f;
            }

            return GeomUtils.isect_line_plane_v3(nearPoint, farPoint, planeOrigin, planeNormal, false);
        }

        /// <summary>
        /// Moves a dimension line or its extension start to follow the mouse, using the signed
        /// distance from GetDistanceToDimLine measured against the direction captured at drag
        /// start.
        /// </summary>
        public static void DragDimension(XcChainDimension dim, XcVector3 mousePos, XcVector3 draggedDimExtDir, bool draggingExtensionStart, MainWindowViewModel mainVM)
        {
            float dist = GetDistanceToDimLine(mousePos.X, mousePos.Y, dim, draggedDimExtDir, mainVM.Scene.ActiveCamera);
            if (!float.IsNaN(dist))
            {
                // Flip the extension direction when the mouse crosses the dimensioned points
                XcVector3 extDir = draggedDimExtDir;
                // A negative distance means the mouse crossed the measured points, so the
                // direction flips and the distance becomes positive.
                if (dist < 0f)
                {
                    dist *= -1f;
                    extDir = draggedDimExtDir * -1f;
                }

                // The gap is subtracted and the length is clamped at zero except for the extension
                // start. Example: distance 0.5 and gap 0.1 give 0.4; distance 0.05 gives 0 as a
                // length but -0.05 as a start offset.
                float extLength = dist - dim.ExtensionGap;
                if (extLength < 0f && !draggingExtensionStart)
                {
                    extLength = 0f;
                }

                // Text orientation is recomputed only when the extension direction actually flips.
                if (!GeomUtils.VectorEquals(dim.ExtensionDirection, extDir))
                {
                    dim.ExtensionDirection = extDir;
                    _ = mainVM.Scene.ActiveCamera.GetViewDirection();
                    _ = mainVM.Scene.ActiveCamera.GetViewUpDirection();
                    DimensionBuilder.SetDimTextOrientation(dim, mainVM.Scene.ActiveCamera);
                }

                if (draggingExtensionStart)
                {
                    dim.ExtensionStartOffset = extLength;
                }
                else
                {
                    dim.ExtensionLength = extLength;
                }
            }

            // Redraws even when the distance was NaN and nothing changed.
            mainVM.Refresh();
        }

        private void ChainDimensionCommandFunction()
        {
            // Each of these command handlers sets DimensionType, so the setter's tool rules apply
            // and may store Key or switch a tool off instead.
            DimensionType = eDimensionType.Chain;
        }

        private void OrdinateDimensionCommandFunction()
        {
            DimensionType = eDimensionType.Ordinate;
        }

        private void WorkPointsDimensionCommandFunction()
        {
            DimensionType = eDimensionType.WorkPoints;
        }

        private void WorkPointsFlippedDimensionCommandFunction()
        {
            DimensionType = eDimensionType.WorkPointsFlipped;
        }

        private void HighSideDimensionCommandFunction()
        {
            DimensionType = eDimensionType.HighSide;
        }

        private void LowSideDimensionCommandFunction()
        {
            DimensionType = eDimensionType.LowSide;
        }

        public void SetClearancesDim()
        {
            DimensionType = eDimensionType.Clearances;
        }

        private void NoDimensionCommandFunction()
        {
            DimensionType = eDimensionType.None;
        }

        /// <summary>
        /// Applies the current units and rounding to all dimensions and elevation annotations
        /// </summary>
        public void UpdateMeasurements()
        {
            // Visits every layer, hidden ones too, but only top-level geometry; chain dimensions
            // inside groups keep their old units and rounding.
            foreach (KeyValuePair<string, XcLayer> layer in _mainVM.Scene.GetLayers())
            {
                foreach (XcGeometry geom in layer.Value.Geometry)
                {
                    if (geom is XcChainDimension dim)
                    {
                        dim.Units = _mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                        dim.Rounding = _mainVM.ActiveDoc.MeasurementRounding;
                    }
                    else if (geom is XcAnnotation annotation && annotation.AnnotationOutlineType == eAnnotationOutlineType.Elevation)
                    {
                        // Elevation is the leader's Z minus the erection manager's measure
                        // coordinate. Example: Z 5.0 and coordinate 2.0 give 3.0, which is
                        // converted with the current units and rounding.
                        float elevation = annotation.LeaderPosition.Z - _mainVM.ErectionManager.MeasureCoordinate;

                        // Only texts flagged IsMeasurement are rewritten, so custom top or bottom
                        // text is kept.
                        if (annotation.TopXcText.IsMeasurement)
                        {
                            annotation.TopText = UnitConverter.Convert((double)elevation, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                        }

                        if (annotation.BotXcText.IsMeasurement)
                        {
                            annotation.BotText = UnitConverter.Convert((double)elevation, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                        }
                    }
                }
            }

            _mainVM.Refresh();
        }

        private void MeasureEmbedsCommandFunction()
        {
            // Each of these handlers flips one flag and redraws; _isMeasureAll is left as it was.
            _mainVM.Settings.UserSettings.MeasureEmbeds = !_mainVM.Settings.UserSettings.MeasureEmbeds;
            _mainVM.Refresh();
        }

        private void MeasureOriginsCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasureOrigins = !_mainVM.Settings.UserSettings.MeasureOrigins;
            _mainVM.Refresh();
        }

        private void MeasureMidpointsCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasureMidpoints = !_mainVM.Settings.UserSettings.MeasureMidpoints;
            _mainVM.Refresh();
        }

        private void MeasureApparentIntersectionsCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasureApparentIntersections = !_mainVM.Settings.UserSettings.MeasureApparentIntersections;
            _mainVM.Refresh();
        }

        private void MeasurePlatePointsCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasurePlatePoints = !_mainVM.Settings.UserSettings.MeasurePlatePoints;
            _mainVM.Refresh();
        }

        private void MeasureFaceCentersCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasureFaceCenters = !_mainVM.Settings.UserSettings.MeasureFaceCenters;
            _mainVM.Refresh();
        }

        private void MeasureConcreteCommandFunction()
        {
            _mainVM.Settings.UserSettings.MeasureConcrete = !_mainVM.Settings.UserSettings.MeasureConcrete;
            _mainVM.Refresh();
        }

        private void MeasureAllCommandFunction()
        {
            // Goes through the setter, which writes the new value into all seven measure flags.
            MeasureAll = !MeasureAll;
        }

    }
}
