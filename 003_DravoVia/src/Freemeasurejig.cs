/*
 * Runs an interactive two-point measurement in the 3D view. Mouse moves preview a snapped point,
 * and left clicks commit first the first point and then the second. The second commit replaces the
 * shown dimensions with an aligned dimension and per-axis chain dimensions, plus a HUD summary.
 * GetSnappedPoint is the one snapping routine: it fills a marker group, returns the position, and
 * sets _measureDirection and _selectedInfo, which callers read right after it returns.
 * _isDataCollected switches between the two picking phases, and the item count of each marker
 * group decides whether a click counts. Start must come before use, and End undoes its selection,
 * layer, event and visibility changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    ///  Jig for measuring between two picked points
    /// </summary>
    public class FreeMeasureJig : JigBase
    {
        // Data
        private XcGeometryGroup _highlightGeom = new XcGeometryGroup();
        /// <summary>
        /// Position of the first point. It is overwritten on every mouse move while the first point
        /// is being chosen, so at commit it holds the clicked snap.
        /// </summary>
        private XcVector3 _currFreePt = XcVector3.Zero;
        /// <summary>
        /// Marker group for the second point and the rubber band line. GetSnappedPoint clears it on
        /// each move.
        /// </summary>
        private XcGeometryGroup _highlightGeom2 = new XcGeometryGroup();
        private XcVector3 _currFreePt2 = XcVector3.Zero;
        /// <summary>
        /// Layer for the finished dimensions, added to the scene in Start and removed in End. The
        /// constructor turns its depth buffer off so the dimensions are drawn over the model.
        /// </summary>
        private XcLayer _finalGeomLayer = new XcLayer();

        //the node under the mouse: Index is the point's index in its collection,
        //SelectionIndex tells whether it was picked as the first or the second point
        private SelectedXcPoints _selectedInfo;

        /// <summary>
        /// Node entries currently highlighted, kept so later commits and resets can dehighlight
        /// them.
        /// </summary>
        private List<SelectedXcPoints> _nodeInfoList = new List<SelectedXcPoints>();
        /// <summary>
        /// False while the first point is being chosen, true while the second is.
        /// </summary>
        private bool _isDataCollected = false;
        /// <summary>
        /// These hold the direction captured at each pick: a face or plane normal, or zero when the
        /// snap had none. RebuildFinalMeasure uses them for the HUD distance.
        /// </summary>
        private XcVector3 _measurePoint1 = XcVector3.Zero;
        private XcVector3 _measurePoint2 = XcVector3.Zero;
        /// <summary>
        /// Output of GetSnappedPoint. It is reset to zero at the start of each call and set only by
        /// face and plane snaps.
        /// </summary>
        private XcVector3 _measureDirection = XcVector3.Zero;
        private bool _lockFirstPoint;

        /// <summary>
        /// Original IsVisible of each block entity that UpdateNodes forced visible. Only the first
        /// value recorded per entity is kept, so End restores the state from before the jig.
        /// </summary>
        private Dictionary<XcEntity, bool> mechVisibilities = new Dictionary<XcEntity, bool>();
        /// <summary>
        /// Raised with null event args after each rebuild of the node layer.
        /// </summary>
        public EventHandler OnNodeUpdate;
        /// <summary>
        /// When false, Start shows no node layer and both change handlers return without doing
        /// anything.
        /// </summary>
        private bool _useSelectionNodes = true;

        public FreeMeasureJig(MainWindowViewModel mainVM) : base(mainVM) {
            _finalGeomLayer.IsDepthBufferEnabled = false;
        }
        public override void Start()
        {
            base.Start();

            _isDataCollected = false;
            // The marker groups are emptied before being added to Layer so no marker from an
            // earlier run shows.
            _highlightGeom.Geometry.Clear();
            _highlightGeom2.Geometry.Clear();

            Layer.Geometry.Add(_highlightGeom);
            Layer.Geometry.Add(_highlightGeom2);

            // Selection is turned off so clicks pick measurement points instead of selecting or
            // deselecting entities; End turns it back on.
            _mainVM.ViewManager.DeselectionEnabled = false;
            _mainVM.ViewManager.SelectionEnabled = false;

            _mainVM.Scene.HUDText = "";
            _mainVM.Scene.AddLayer(CustomLocale.Instance.FreeMeasureJigFinalGeomLayer, _finalGeomLayer);

            if (UseSelectionNodes)
            {
                _mainVM.ViewManager.ShowNodeLayer();
                UpdateNodes();
            }
            // These subscriptions keep the node markers in step with the selected entity and the
            // snap settings; End removes both.
            _mainVM.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
            _mainVM.Settings.UserSettings.PropertyChanged += UserSettings_PropertyChanged;
            _mainVM.Refresh();
        }

        public override void End() {

            base.End();

            Layer.Clear();
            _isDataCollected = false;
            _highlightGeom.Geometry.Clear();
            _highlightGeom2.Geometry.Clear();
            _finalGeomLayer.Geometry.Clear();

            _mainVM.ViewManager.DeselectionEnabled = true;
            _mainVM.ViewManager.SelectionEnabled = true;

            // Node markers are cleared as well as hidden, so the next Start rebuilds them from the
            // document as it is then.
            _mainVM.ViewManager.NodeLayer.Clear();
            
            _mainVM.ViewManager.HideNodeLayer();
            _mainVM.Scene.HUDText = "";
            _mainVM.Scene.RemoveLayer(CustomLocale.Instance.FreeMeasureJigFinalGeomLayer);
            _mainVM.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
            _mainVM.Settings.UserSettings.PropertyChanged -= UserSettings_PropertyChanged;

            // Restores every block entity whose visibility UpdateNodes changed, then drops the
            // records so the next run captures fresh values.
            foreach (var kvp in mechVisibilities) {

                kvp.Key.IsVisible = kvp.Value;
            }
            mechVisibilities.Clear();

            _mainVM.Refresh();
        }

        private void UserSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (!Running) {
                return;
            }

            if (!UseSelectionNodes) {
                return;
            }

            // Turning a snap category on rebuilds every node through UpdateNodes. Turning it off
            // removes only the first node-layer entry carrying that category's tag, with no
            // rebuild. Other property names are ignored.
            switch (e.PropertyName) {
                case "MeasureEmbeds":
                    if (_mainVM.Settings.UserSettings.MeasureEmbeds) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a=>a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagEmbed));
                    }
                    break;
                case "MeasureOrigins":
                    if (_mainVM.Settings.UserSettings.MeasureOrigins) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a=>a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagOrigin));
                    }
                    break;
                case "MeasureMidpoints":
                    if (_mainVM.Settings.UserSettings.MeasureMidpoints) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a => a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagMidpoint));
                    }
                    break;
                case "MeasureApparentIntersections":
                    if (_mainVM.Settings.UserSettings.MeasureApparentIntersections) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a => a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagAppIntersect));
                    }
                    break;
                case "MeasurePlatePoints":
                    if (_mainVM.Settings.UserSettings.MeasurePlatePoints) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a => a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagPlateFeature));
                    }
                    break;
                case "MeasureFaceCenters":
                    if (_mainVM.Settings.UserSettings.MeasureFaceCenters) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a => a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagFaceBound));
                    }
                    break;
                case "MeasureConcrete":
                    if (_mainVM.Settings.UserSettings.MeasureConcrete) {
                        UpdateNodes();
                    } else {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(a => a.Tag == CustomLocale.Instance.XceleportToolManagerEmbed_TagConcrete));
                    }
                    break;

            }
        }

        private void ActiveDoc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (!Running) {
                return;
            }

            // The selected entity decides whether blocks are forced visible in UpdateNodes, so a
            // change of selection rebuilds the nodes.
            if (e.PropertyName == "SelectedEntity" && UseSelectionNodes) {
                UpdateNodes();
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            // Left takes precedence over right when both are pressed, and middle maps to None, so
            // a middle drag still updates the guides. The preview is skipped while left or right
            // is held, so a drag does not move the markers.
            var e = new MouseEventArgs(left == MouseButtonState.Pressed ? MouseButtons.Left : right == MouseButtonState.Pressed ? MouseButtons.Right : MouseButtons.None, 0, x, y, 0);
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                return;
            }
            UpdateMeasureGuides(e);
        }

        private void UpdateMeasureGuides(MouseEventArgs e) {
            if (!_isDataCollected) {
                //get first snapped point
                _currFreePt = GetSnappedPoint(_highlightGeom, e);
                // The direction is copied at once because the next GetSnappedPoint call resets
                // _measureDirection.
                _measurePoint1 = _measureDirection;
            } else {

                //create rubber band line to help connect first to second point
                XcLine rubberBandLine = new XcLine();

                //get second snapped point
                _currFreePt2 = GetSnappedPoint(_highlightGeom2, e);
                _measurePoint2 = _measureDirection;
                // In the second phase the committed first marker stays put, and the dashed line is
                // added after the snap. A snapped second point therefore leaves three items in its
                // group: point, marker and line.
                rubberBandLine.StartPoint = _currFreePt;
                rubberBandLine.EndPoint = _currFreePt2;
                rubberBandLine.DrawColor = XcColor.DodgerBlue;
                rubberBandLine.LineWidthMultiplier = 5f;
                rubberBandLine.IsDashed = true;
                _highlightGeom2.Geometry.Add(rubberBandLine);
            }

            _mainVM.Refresh();
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Only left clicks are handled; clickCount is passed along but not examined here.
            var e = new MouseEventArgs(changedButton == MouseButton.Left ? MouseButtons.Left : MouseButtons.None, clickCount, x, y, 0);
            //if its not the left mouse button, ignore click
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // A click that ends a pan is not taken as a pick.
            if (_mainVM.ViewManager.IsPanning)
            {
                return;
            }
            // The snap is recomputed at the click position so the committed point matches the
            // click, not the last move. Shown dimensions are cleared on every accepted click,
            // including a first-point click.
            UpdateMeasureGuides(e);
            _finalGeomLayer.Clear();

            if (!_isDataCollected)
            {
                // Two items mean the snap produced a point plus a marker (face square, axis cross
                // or hidden node point). A click on empty space, or on a hit with no marker,
                // leaves one item and is ignored. Example: a click over a plane adds the point and
                // its square, giving a count of 2, so the first point is committed.
                if (_highlightGeom.Geometry.Count == 2)
                {
                    // Committing a new first point clears every old node highlight, then
                    // highlights the node under the cursor if there is one.
                    foreach (SelectedXcPoints nodeInfo in _nodeInfoList)
                    {
                        nodeInfo.Points.Dehighlight();
                    }
                    _nodeInfoList.Clear();

                    _isDataCollected = true;
                    if (_selectedInfo != null)
                    {
                        _selectedInfo.Points.Highlight(_selectedInfo.Index);
                        _nodeInfoList.Add(_selectedInfo);
                    }
                }
            }
            else if (_highlightGeom2.Geometry.Count == 3)
            {
                // Three items are the second point, its marker and the rubber band line; without a
                // marker the count is two and the click does nothing. RebuildFinalMeasure reads
                // _currFreePt and _currFreePt2 and clears Layer, which is why the marker groups
                // are added back below.
                RebuildFinalMeasure();

                //Dehighlight the old second-point nodes,
                //highlight the new node, keep the first-point
                //nodes highlighted
                foreach (SelectedXcPoints nodeInfo in _nodeInfoList)
                {
                    // Entries with SelectionIndex 1 were earlier second points. They are
                    // dehighlighted by index but stay in the list, so the first-point node stays
                    // lit.
                    if (nodeInfo.SelectionIndex == 1)
                    {
                        nodeInfo.Points.Dehighlight(nodeInfo.Index);
                    }
                }
                if (_selectedInfo != null)
                {
                    _selectedInfo.Points.Highlight(_selectedInfo.Index);
                    _nodeInfoList.Add(_selectedInfo);
                }

                //start doing next measurement
                if (!LockFirstPoint) {
                    // Without the lock the jig goes back to the first phase and drops the first
                    // marker. With the lock, _isDataCollected stays true and each further click
                    // measures from the same first point.
                    _isDataCollected = false;
                    _highlightGeom.Geometry.Clear();
                }
                _highlightGeom2.Geometry.Clear();

                // RebuildFinalMeasure cleared Layer, so both groups must be added again or no
                // markers would show.
                Layer.Geometry.Add(_highlightGeom);
                Layer.Geometry.Add(_highlightGeom2);
                _mainVM.ViewManager.DeselectionEnabled = false;
                _mainVM.ViewManager.SelectionEnabled = false;
            }
        }

        /// <summary>
        /// Any assignment, even of the current value, discards the present measurement and all node
        /// highlights and restarts at the first phase.
        /// </summary>
        public bool LockFirstPoint {
            get {
                return _lockFirstPoint;
            }
            set {
                _lockFirstPoint = value;

                //clear all existing points
                _finalGeomLayer.Clear();
                // Layer.Clear removes the marker groups, so they are emptied and added back just
                // below.
                Layer.Clear();
                _isDataCollected = false;
                _highlightGeom.Geometry.Clear();
                _highlightGeom2.Geometry.Clear();

                Layer.Geometry.Add(_highlightGeom);
                Layer.Geometry.Add(_highlightGeom2);
                _isDataCollected = false;
                foreach (SelectedXcPoints nodeInfo in _nodeInfoList)
                {
                    nodeInfo.Points.Dehighlight();
                }
                _nodeInfoList.Clear();
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Read by Start and by both change handlers; changing it while running does not show or
        /// hide the node layer.
        /// </summary>
        public bool UseSelectionNodes {
            get {
                return _useSelectionNodes;
            }
            set {
                _useSelectionNodes = value;
            }
        }

        public XcLayer MeasureDimsLayer {
            get {
                return _finalGeomLayer;
            }
        }

        /// <summary>
        /// Collects entities from the active tree's flat item list, builds nodes for the enabled
        /// snap categories, and replaces the node layer contents. When an assembly entity is
        /// selected, each block item is made visible and listed, and its earlier visibility is
        /// remembered for End. Every visible item is also listed.
        /// </summary>
        private void UpdateNodes() {
            List<XcEntity> ents = new List<XcEntity>();
            foreach (var subItem in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true))
            {
                if (_mainVM.ActiveDoc.SelectedEntity is XcAssemblyEntity && subItem.EntityType == eStWpcEEntityType.STWPCE_BLOCK)
                {
                    //show all mechs
                    if (!mechVisibilities.ContainsKey(subItem))
                    {
                        mechVisibilities.Add(subItem, subItem.IsVisible);
                    }
                    subItem.IsVisible = true;
                    ents.Add(subItem);

                }
                if (subItem.IsVisible)
                {
                    ents.Add(subItem);

                }
            }

            // The seven flags are passed in settings order; a category set to false gets no nodes.
            List<XcPoints> pts = SelectionNodeBuilder.CreateSelectionNodes(ents, _mainVM.Settings.UserSettings.MeasureEmbeds, 
                _mainVM.Settings.UserSettings.MeasureOrigins ,_mainVM.Settings.UserSettings.MeasureMidpoints, _mainVM.Settings.UserSettings.MeasureApparentIntersections,
                _mainVM.Settings.UserSettings.MeasurePlatePoints, _mainVM.Settings.UserSettings.MeasureFaceCenters, _mainVM.Settings.UserSettings.MeasureConcrete);

            // Clearing before adding replaces the node set entirely, so nodes of entities no
            // longer listed disappear.
            _mainVM.ViewManager.NodeLayer.Clear();

            foreach (var entNode in pts)
            {
                _mainVM.ViewManager.NodeLayer.Geometry.Add(entNode);
            }

            OnNodeUpdate?.Invoke(this, null);
        }
        private void RebuildFinalMeasure() 
        {
            // Layer is cleared here, which drops the marker groups; OnMouseClick adds them back
            // afterwards.
            Layer.Clear();
            List<XcChainDimension> dims = new List<XcChainDimension>();

            var viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();
            var viewUp = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
            XcChainDimension alignedDim = DimensionBuilder.BuildAligned(_currFreePt, _currFreePt2, 
                new PointInfo() { Type=eDimensionEntityType.TEMP_POINT },
                new PointInfo() { Type=eDimensionEntityType.TEMP_POINT }, _mainVM.Scene.ActiveCamera);
            List<XcChainDimension> chainDims = DimensionBuilder.BuildXYZ(_currFreePt, _currFreePt2, _mainVM.Scene.ActiveCamera);
            // Counts axis dimensions whose text does not start with the localized prefix. The
            // aligned dimension is added only when more than one of them counts, while all axis
            // dimensions are always added. Indexes 0 to 2 are read below, so BuildXYZ must return
            // at least three.
            int validCount = 0;
            foreach (XcChainDimension chainDim in chainDims)
            {
                if (!chainDim.ToString().StartsWith(CustomLocale.Instance.FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_UnnamedAssembly)) { 
                    validCount++;
                }
                dims.Add(chainDim);
            }
            if (validCount > 1) {
                dims.Add(alignedDim);
            }

            string x = string.Format(CustomLocale.Instance.FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_x, chainDims[0]);
            string y = string.Format(CustomLocale.Instance.FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_y, chainDims[1]);
            string z = string.Format(CustomLocale.Instance.FreeMeasureJig_AssemblyMeasuredOutside_CreateMasterGeo_z, chainDims[2]);

            // An axis dimension with a single length shows the localized not-available text
            // instead of its formatted value.
            if (chainDims[0].GetLengths().Count == 1) {
                x = CustomLocale.Instance.FreeMeasureJig_CalculateOverallDim_xNA;
            }
            if (chainDims[1].GetLengths().Count == 1) {
                y = CustomLocale.Instance.FreeMeasureJig_CalculateOverallDim_yNA;
            }
            if (chainDims[2].GetLengths().Count == 1) {
                z = CustomLocale.Instance.FreeMeasureJig_CalculateOverallDim_zNA;
            }

            // Cases: if both directions are nonzero and parallel or opposite, the distance is
            // taken along the first. If both are nonzero but not parallel, only dimensions are
            // shown. If just one is nonzero, the distance is taken along that one. If neither is,
            // only dimensions are shown. The distance is the absolute dot product of the
            // displacement with the direction. Example: direction (0,0,1) with points (0,0,0) and
            // (1,2,−3) gives a dot of −3, shown as 3 after unit conversion and document rounding.
            if (!_measurePoint1.VectorEquals(XcVector3.Zero)) {
                if (!_measurePoint2.VectorEquals(XcVector3.Zero)) {
                    if (_measurePoint1.VectorEqualsOrOpposite(_measurePoint2)) {
                        var verticalDistance = XcVector3.Dot((_currFreePt2 - _currFreePt), _measurePoint1);
                        if(verticalDistance < 0f) {
                            verticalDistance *= -1;
                        }
                        string displayDiff = UnitConverter.Convert(verticalDistance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                        _mainVM.Scene.HUDText = string.Format(CustomLocale.Instance.FreeMeasureJig_MoveMouse_verticalDistHud, displayDiff, x, y, z, alignedDim);
                    } else {
                        _mainVM.Scene.HUDText = string.Format(CustomLocale.Instance.FreeMeasureJig_MoveMouse_MeasureDimensionsHud, x, y, z, alignedDim);
                    }
                } else {
                    var verticalDistance = XcVector3.Dot((_currFreePt2 - _currFreePt), _measurePoint1);
                    if (verticalDistance < 0f) {
                        verticalDistance *= -1;
                    }
                    string displayDiff = UnitConverter.Convert(verticalDistance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                    _mainVM.Scene.HUDText = string.Format(CustomLocale.Instance.FreeMeasureJig_MoveMouse_verticalDistHud, displayDiff, x, y, z, alignedDim);
                }
            } else {
                if (!_measurePoint2.VectorEquals(XcVector3.Zero)) {
                    var verticalDistance = XcVector3.Dot((_currFreePt2 - _currFreePt), _measurePoint2);
                    if (verticalDistance < 0f) {
                        verticalDistance *= -1;
                    }
                    string displayDiff = UnitConverter.Convert(verticalDistance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                    _mainVM.Scene.HUDText = string.Format(CustomLocale.Instance.FreeMeasureJig_MoveMouse_verticalDistHud, displayDiff, x, y, z, alignedDim);
                } else {
                    _mainVM.Scene.HUDText = string.Format(CustomLocale.Instance.FreeMeasureJig_MoveMouse_MeasureDimensionsHud, x, y, z, alignedDim);
                }
            }

            // Each dimension gets centered text, zero extension length, overlap and gap, and text
            // orientation from the active camera before it goes into the final layer.
            foreach (XcChainDimension dim in dims)
            {
                dim.TextAlignment = eTextAlignment.Center;
                dim.ExtensionLength = 0;
                dim.Overlap = 0;
                dim.ExtensionGap = 0;

                DimensionBuilder.SetDimTextOrientation(dim, _mainVM.Scene.ActiveCamera);

                _finalGeomLayer.Geometry.Add(dim);
            }
        }

        /// <summary>
        /// Resets the group to one blue point and returns where that point lands, chosen in
        /// priority order. A nested hit (two InnerHitInfo levels) uses its hit point, which Ctrl or
        /// Shift may move. Otherwise any hit uses its hit point, with the geometry type picking the
        /// marker. With no hit, the cursor is unprojected at depth 0.
        /// </summary>
        private XcVector3 GetSnappedPoint(XcGeometryGroup group, MouseEventArgs e)
        {
            // Both outputs are reset first so a node or direction from an earlier snap cannot
            // carry over.
            _selectedInfo = null;

            _measureDirection = XcVector3.Zero;

            group.Geometry.Clear();

            XcPoint currFreePt = new XcPoint();
            currFreePt.DrawColor = XcColor.DodgerBlue;
            currFreePt.ScreenRadius = 5f;

            group.Geometry.Add(currFreePt);

            if (_mainVM.ViewManager.MouseOverHit?.InnerHitInfo?.InnerHitInfo != null)
            {
                bool doMeasureAxis = false;
                HitInfo innerHitInfo = _mainVM.ViewManager.MouseOverHit.InnerHitInfo.InnerHitInfo;
                currFreePt.Position = _mainVM.ViewManager.MouseOverHit.HitPoint;

                XcGeometry hitGeom = innerHitInfo.Geometry;

                // Ctrl snaps to the hit model's origin, used only when the outer hit geometry is
                // an XcModel with at least one mesh. Ctrl takes precedence over Shift.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    XcModel model = _mainVM.ViewManager.MouseOverHit.Geometry as XcModel;
                    if (model != null && model.Meshes.Count > 0)
                    {
                        currFreePt.Position = model.GetOrigin();
                        doMeasureAxis = true;
                    }
                }
                // Shift snaps to the nearest endpoint of the model's simple edges. Endpoints are
                // keyed by vector, so a vertex shared by several edges is measured once. Aggregate
                // keeps the later entry on a tie because the comparison is strict. The model needs
                // at least one simple edge, since Aggregate without a seed throws on an empty
                // sequence.
                if (!doMeasureAxis && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                {
                    XcModel model = _mainVM.ViewManager.MouseOverHit.Geometry as XcModel;
                    if (model != null)
                    {
                        List<XcLine> simpleEdges = model.GetSimpleEdges(true);
                        Dictionary<XcVector3, float> edgePointsToDistance = new Dictionary<XcVector3, float>();

                        foreach (var edge in simpleEdges)
                        {
                            if (!edgePointsToDistance.ContainsKey(edge.StartPoint))
                            {
                                var vDist = edge.StartPoint - currFreePt.Position;
                                var dd = Math.Abs(vDist.Length);
                                edgePointsToDistance.Add(edge.StartPoint, dd);
                            }
                            if (!edgePointsToDistance.ContainsKey(edge.EndPoint))
                            {
                                var vDist = (edge.EndPoint - currFreePt.Position);
                                var dd = Math.Abs(vDist.Length);
                                edgePointsToDistance.Add(edge.EndPoint, dd);
                            }
                        }
                        currFreePt.Position = edgePointsToDistance.Aggregate((a, b) => a.Value < b.Value ? a : b).Key;
                        doMeasureAxis = true;
                    }
                }

                // The face test uses the innermost hit geometry, not the model. A Ctrl or Shift
                // snap skips it, so the axis cross is drawn instead.
                XcFace hitFace = hitGeom as XcFace;
                if (!doMeasureAxis && hitFace != null)
                {
                    // projectedZ is cross(normal, Z) normalized, or X when the normal lies along
                    // ±Z, where that cross would be zero. cross1 completes a pair of in-plane axes
                    // u and v. With h = 0.0762 and side 0.1524 = 2h, the corners are P+uh−vh,
                    // P−uh−vh, P−uh+vh and P+uh+vh, closed back to the first: a square centered on
                    // P. Example: normal X gives u = −Y and v = −Z.
                    XcVector3 normal = hitFace.GetFacingDirection();
                    _measureDirection = normal;
                    XcVector3 projectedZ = XcVector3.UnitX;
                    if(!normal.VectorEqualsOrOpposite(XcVector3.UnitZ))
                    {
                        var dotpft = XcVector3.Cross(normal, XcVector3.UnitZ);
                        projectedZ = dotpft.Normalized();
                    }
                    var cross1 = XcVector3.Cross(normal, projectedZ);
                    XcVector3 cross1Normalized = cross1.Normalized();
                    XcVector3 point1 = currFreePt.Position + (projectedZ * 0.0762f) - (cross1Normalized * 0.0762f);
                    XcVector3 point2 = point1 - (projectedZ * 0.1524f);
                    XcVector3 point3 = point2 + (cross1Normalized * 0.1524f);
                    XcVector3 point4 = point3 + (projectedZ * 0.1524f);
                    XcPolyLine box = new XcPolyLine();
                    box.Points.Add(point1);
                    box.Points.Add(point2);
                    box.Points.Add(point3);
                    box.Points.Add(point4);
                    box.Points.Add(point1);
                    box.LineWidthMultiplier = 5f;
                    box.DrawColor = XcColor.RebeccaPurple;

                    group.Geometry.Add(box);
                }
                else if (hitGeom is XcLine) {
                    // A hit on a line gets the axis cross but keeps the raw hit point.
                    doMeasureAxis = true;
                }
                // u is the camera-transformed X axis and w is the camera up direction, so the
                // marker lies in the view plane. The corners are P+uh+wh, P−uh+wh, P−uh−wh and
                // P+uh−wh. The order 1, 3, P, 2, 4 draws both diagonals through P, so the marker
                // is an X rather than a box.
                if(doMeasureAxis){
                    XcVector3 zMeasureLineGoingInPlanar = XcVector3.UnitX;
                    zMeasureLineGoingInPlanar = XcVector3.TransformVector(zMeasureLineGoingInPlanar, _mainVM.Scene.ActiveCamera.Transform);
                    XcVector3 zMeasureLineGoingUpPlanar = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
                    XcVector3 point1 = currFreePt.Position + (zMeasureLineGoingInPlanar * 0.0762f) + (zMeasureLineGoingUpPlanar * 0.0762f);
                    XcVector3 point2 = point1 - (zMeasureLineGoingInPlanar * 0.1524f);
                    XcVector3 point3 = point2 - (zMeasureLineGoingUpPlanar * 0.1524f);
                    XcVector3 point4 = point3 + (zMeasureLineGoingInPlanar * 0.1524f);
                    XcPolyLine box = new XcPolyLine();
                    box.Points.Add(point1);
                    box.Points.Add(point3);
                    box.Points.Add(currFreePt.Position);
                    box.Points.Add(point2);
                    box.Points.Add(point4);
                    box.LineWidthMultiplier = 5f;
                    box.DrawColor = XcColor.RebeccaPurple;

                    group.Geometry.Add(box);
                }
            }
            else if (_mainVM.ViewManager.MouseOverHit != null)
            {
                currFreePt.Position = _mainVM.ViewManager.MouseOverHit.HitPoint;

                // A plane hit gets the same centered square as a face, built from the plane
                // normal, which is also recorded as the direction.
                XcPlane hitPlane = _mainVM.ViewManager.MouseOverHit.Geometry as XcPlane;
                if (hitPlane != null)
                {
                    currFreePt.Position = _mainVM.ViewManager.MouseOverHit.HitPoint;

                    XcVector3 normal = hitPlane.Normal;
                    _measureDirection = normal;
                    XcVector3 projectedZ = XcVector3.UnitX;
                    if (!normal.VectorEqualsOrOpposite(XcVector3.UnitZ))
                    {
                        var dotpft = XcVector3.Cross(normal, XcVector3.UnitZ);
                        projectedZ = dotpft.Normalized();
                    }
                    var cross1 = XcVector3.Cross(normal, projectedZ);
                    XcVector3 cross1Normalized = cross1.Normalized();
                    XcVector3 point1 = currFreePt.Position + (projectedZ * 0.0762f) - (cross1Normalized * 0.0762f);
                    XcVector3 point2 = point1 - (projectedZ * 0.1524f);
                    XcVector3 point3 = point2 + (cross1Normalized * 0.1524f);
                    XcVector3 point4 = point3 + (projectedZ * 0.1524f);
                    XcPolyLine box = new XcPolyLine();
                    box.Points.Add(point1);
                    box.Points.Add(point2);
                    box.Points.Add(point3);
                    box.Points.Add(point4);
                    box.Points.Add(point1);
                    box.LineWidthMultiplier = 5f;
                    box.DrawColor = XcColor.RebeccaPurple;

                    group.Geometry.Add(box);
                }
                else
                {
                    // On a node set the visible point is hidden, and a hidden tagged XcPoint is
                    // added only so the group count matches a snap with a marker. _selectedInfo
                    // records the set, the hit point's index from IndexOf on its points, and
                    // SelectionIndex 0 in the first phase or 1 in the second.
                    XcPoints hitPts = _mainVM.ViewManager.MouseOverHit.Geometry as XcPoints;
                    if (hitPts != null)
                    {
                        XcPoint ignoreArrowFace = new XcPoint();
                        ignoreArrowFace.Tag = CustomLocale.Instance.FreeMeasureJig_OnMouseMove_ignAArrowFace;
                        ignoreArrowFace.IsVisible = false;
                        currFreePt.Position = _mainVM.ViewManager.MouseOverHit.HitPoint;

                        currFreePt.IsVisible = false;
                        _selectedInfo = new SelectedXcPoints() { Points = hitPts, Index = hitPts.Points.IndexOf(_mainVM.ViewManager.MouseOverHit.HitPoint), SelectionIndex = _isDataCollected ? 1 : 0 };
                        group.Geometry.Add(ignoreArrowFace);
                    }
                    else
                    {
                        // A direct face hit gets the centered square in the face plane, and its
                        // facing direction is recorded.
                        XcFace camHitFace = _mainVM.ViewManager.MouseOverHit.Geometry as XcFace;
                        if (camHitFace != null)
                        {
                            XcVector3 normal = camHitFace.GetFacingDirection();
                            _measureDirection = normal;
                            XcVector3 projectedZ = XcVector3.UnitX;
                            if (!normal.VectorEqualsOrOpposite(XcVector3.UnitZ))
                            {
                                var dotpft = XcVector3.Cross(normal, XcVector3.UnitZ);
                                projectedZ = dotpft.Normalized();
                            }
                            var cross1 = XcVector3.Cross(normal, projectedZ);
                            XcVector3 cross1Normalized = cross1.Normalized();
                            XcVector3 point1 = currFreePt.Position + (projectedZ * 0.0762f) - (cross1Normalized * 0.0762f);
                            XcVector3 point2 = point1 - (projectedZ * 0.1524f);
                            XcVector3 point3 = point2 + (cross1Normalized * 0.1524f);
                            XcVector3 point4 = point3 + (projectedZ * 0.1524f);
                            XcPolyLine box = new XcPolyLine();
                            box.Points.Add(point1);
                            box.Points.Add(point2);
                            box.Points.Add(point3);
                            box.Points.Add(point4);
                            box.Points.Add(point1);
                            box.LineWidthMultiplier = 5f;
                            box.DrawColor = XcColor.RebeccaPurple;

                            group.Geometry.Add(box);
                        }
                    }
                }
            }
            else
            {
                // Nothing is under the cursor, so the screen position becomes a world point at
                // depth 0. No marker is added, so a click here commits nothing.
                var vp = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(e.X, e.Y, 0);
                currFreePt.Position = vp;
            }
            return currFreePt.Position;
        }
    }
}
