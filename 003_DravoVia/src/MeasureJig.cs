/*
 * Runs an interactive two-click measurement tool in a 3D view. Mouse moves preview a snap marker
 * under the cursor. The first left click fixes a start point, and the second builds axis and
 * aligned dimensions plus HUD text. GetGeometryUnderMouse feeds both HandleMove and OnMouseClick.
 * It also writes the shared fields _activeSelectedPoint and _secondCoplanarVector, which the
 * caller then copies into the first or active coplanar vector. Start must run before the tool is
 * used and End must follow to undo its view, selection, event and visibility changes. Selection
 * nodes for snapping are rebuilt lazily through the _recalculateNodes flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Measurement jig whose state machine is driven by _settingStart: false means the next click
    /// picks the first point, true means it picks the second.
    /// </summary>
    public class MeasureJig : JigBase
    {
        /// <summary>
        /// When true, the first point stays in place after a measurement, so each later click
        /// measures again from it.
        /// </summary>
        public bool LockFirstPoint
        {
            get
            {
                return _lockFirstPoint;
            }
            // Changing the mode discards any measurement in progress. It clears dimensions and
            // previews, returns to first-point picking and removes highlights from locked points.
            set
            {
                _lockFirstPoint = value;
                _measurementDimsLayer.Clear();
                Layer.Clear();
                _settingStart = false;
                _tempFirstGeometryGroup.Geometry.Clear();
                _tempSecondGeometryGroup.Geometry.Clear();
                // Layer was just cleared, so the two preview groups must be added back or later
                // previews would not be drawn.
                Layer.Geometry.Add(_tempFirstGeometryGroup);
                Layer.Geometry.Add(_tempSecondGeometryGroup);
                _settingStart = false;
                foreach (var item in _lockedGeometry)
                {
                    item.Points.Dehighlight();
                }
                _lockedGeometry.Clear();
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// Raised with null event args at the end of every UpdateNodes call, whether or not the
        /// nodes were rebuilt.
        /// </summary>
        public EventHandler OnNodeUpdate;

        /// <summary>
        /// Controls whether snap nodes are shown. While the jig runs, a change calls UpdateNodes,
        /// which rebuilds if flagged and then shows or hides the node layer.
        /// </summary>
        public bool UseSelectionNodes
        {
            get
            {
                return _useSelectionNodes;
            }
            set
            {
                _useSelectionNodes = value;
                if (Running)
                {
                    UpdateNodes();
                }
            }
        }

        public XcLayer MeasureDimsLayer
        {
            get
            {
                return _measurementDimsLayer;
            }
        }

        /// <summary>
        /// Holds the preview marker for the first point. GetGeometryUnderMouse clears it and adds
        /// at most one item to it.
        /// </summary>
        private XcGeometryGroup _tempFirstGeometryGroup = new XcGeometryGroup();

        private XcVector3 _firstPoint = XcVector3.Zero;
        /// <summary>
        /// Holds the preview marker for the second point, plus the dashed rubber-band line that
        /// HandleMove draws.
        /// </summary>
        private XcGeometryGroup _tempSecondGeometryGroup = new XcGeometryGroup();
        private XcVector3 _secondPoint = XcVector3.Zero;
        /// <summary>
        /// Receives the finished dimensions from UpdateLabel. It is registered with the scene in
        /// Start and emptied on each click and in End.
        /// </summary>
        private XcLayer _measurementDimsLayer = new XcLayer();
        private bool _settingStart = false;

        /// <summary>
        /// Point sets highlighted for the current measurement. Entries are dehighlighted and
        /// cleared when a new first point is set or the lock mode changes.
        /// </summary>
        private List<SelectedXcPoints> _lockedGeometry = new List<SelectedXcPoints>();
        private bool _lockFirstPoint;

        /// <summary>
        /// The active vector holds the surface normal found at the first point and the first vector
        /// holds the one at the second point. The second vector is scratch space written by
        /// GetGeometryUnderMouse. A zero vector means no plane or face was hit.
        /// </summary>
        private XcVector3 _activeCoplanarVector = XcVector3.Zero;
        private XcVector3 _firstCoplanarVector = XcVector3.Zero;
        private XcVector3 _secondCoplanarVector = XcVector3.Zero;

        /// <summary>
        /// Set only when the hit is an XcPoints entry. OnMouseClick highlights and locks it; every
        /// GetGeometryUnderMouse call resets it to null.
        /// </summary>
        private SelectedXcPoints _activeSelectedPoint;

        /// <summary>
        /// Original visibility of entities that UpdateNodes forced visible. End restores each entry
        /// and then empties the dictionary.
        /// </summary>
        private Dictionary<XcEntity, bool> _oldVisibilities = new Dictionary<XcEntity, bool>();

        /// <summary>
        /// Dirty flag for the snap nodes. UpdateNodes rebuilds them only while it is set and clears
        /// it first.
        /// </summary>
        private bool _recalculateNodes = true;
        private bool _useSelectionNodes = true;

        public MeasureJig(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Turns off depth buffering for the dimension layer, so dimensions are not hidden
            // behind model geometry.
            _measurementDimsLayer.IsDepthBufferEnabled = false;
        }

        /// <summary>
        /// Prepares the view for measuring. It adds the preview groups, blocks normal selection,
        /// registers the dimension layer, forces a node rebuild and subscribes to document and
        /// settings changes. End reverses each of these steps.
        /// </summary>
        public override void Start()
        {
            base.Start();
            _settingStart = false;
            _tempFirstGeometryGroup.Geometry.Clear();
            _tempSecondGeometryGroup.Geometry.Clear();
            Layer.Geometry.Add(_tempFirstGeometryGroup);
            Layer.Geometry.Add(_tempSecondGeometryGroup);
            _mainVM.ViewManager.DeselectionEnabled = false;
            _mainVM.ViewManager.SelectionEnabled = false;
            _mainVM.Scene.HUDText = "";
            _mainVM.Scene.AddLayer(Caldarix.jnh("蔛癚䘳䏆䫁䆆墘☊㕁 ㏕㕔㌗", 660140287), _measurementDimsLayer);
            // Forces UpdateNodes to rebuild, since the document or settings may have changed while
            // the jig was idle.
            _recalculateNodes = true;
            UpdateNodes();
            _mainVM.ActiveDoc.PropertyChanged += ActiveDoc_PropertyChanged;
            _mainVM.Settings.UserSettings.PropertyChanged += UserSettings_PropertyChanged;
            _mainVM.SetCursor(System.Windows.Input.Cursors.Cross, false);
            _mainVM.Refresh();
        }

        /// <summary>
        /// Puts the view back as it was before Start. Each handler added in Start is removed here,
        /// so a later Start does not subscribe twice.
        /// </summary>
        public override void End()
        {
            base.End();
            Layer.Clear();
            _settingStart = false;
            _tempFirstGeometryGroup.Geometry.Clear();
            _tempSecondGeometryGroup.Geometry.Clear();
            _measurementDimsLayer.Geometry.Clear();
            _mainVM.ViewManager.DeselectionEnabled = true;
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ViewManager.NodeLayer.Clear();
            _mainVM.ViewManager.HideNodeLayer();
            _mainVM.Scene.HUDText = "";
            _mainVM.Scene.RemoveLayer(Caldarix.jnh("袵礂፧됥偊䞄攻㩝", 403210792));
            _mainVM.ActiveDoc.PropertyChanged -= ActiveDoc_PropertyChanged;
            _mainVM.Settings.UserSettings.PropertyChanged -= UserSettings_PropertyChanged;
            // Restores rebar visibility that UpdateNodes changed. It is cleared afterwards so the
            // next run records fresh originals.
            foreach (var item in _oldVisibilities)
            {
                item.Key.IsVisible = item.Value;
            }
            _oldVisibilities.Clear();
            _mainVM.SetCursor(System.Windows.Input.Cursors.Arrow, false);
            _mainVM.Refresh();
        }

        /// <summary>
        /// Marks nodes dirty on every settings change while running with nodes in use. Turning a
        /// category on rebuilds all nodes. Turning one off removes only the node group whose Tag
        /// matches that category's key, and the flag stays set so the next UpdateNodes still
        /// rebuilds.
        /// </summary>
        private void UserSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (!Running)
            {
                return;
            }
            if (!UseSelectionNodes)
            {
                return;
            }
            _recalculateNodes = true;
            switch (e.PropertyName)
            {
                case nameof(UserSettings.MeasureEmbeds):
                    if (_mainVM.Settings.UserSettings.MeasureEmbeds)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郗僙䰒꧟㙁㥌㝇", 84653016)));
                    }
                    break;
                case nameof(UserSettings.MeasureOrigins):
                    if (_mainVM.Settings.UserSettings.MeasureOrigins)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郟像䲒ꦣ㑞㕣", 84653248)));
                    }
                    break;
                case nameof(UserSettings.MeasureMidpoints):
                    if (_mainVM.Settings.UserSettings.MeasureMidpoints)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郢偅䰐ꦭ㭎㕁ᐑ", 84653456)));
                    }
                    break;
                case nameof(UserSettings.MeasureApparentIntersections):
                    if (_mainVM.Settings.UserSettings.MeasureApparentIntersections)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郡開䰎ꦟ㍈㝇ᴜ队稃", 84653554)));
                    }
                    break;
                case nameof(UserSettings.MeasurePlatePoints):
                    if (_mainVM.Settings.UserSettings.MeasurePlatePoints)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郣像䰅ꦙ㩑㝚ᴃ㋞", 84653274)));
                    }
                    break;
                case nameof(UserSettings.MeasureFaceCenters):
                    if (_mainVM.Settings.UserSettings.MeasureFaceCenters)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("被禾԰郟嗍䰎ꦣ㕀", 84653488)));
                    }
                    break;
                case nameof(UserSettings.MeasureConcrete):
                    if (_mainVM.Settings.UserSettings.MeasureConcrete)
                    {
                        UpdateNodes();
                    }
                    else
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Remove(_mainVM.ViewManager.NodeLayer.Geometry.FirstOrDefault(x => x.Tag == Caldarix.jnh("袏禚԰郟嗍䰎ꦣ㕀", 84653532)));
                    }
                    break;
            }
        }

        /// <summary>
        /// A change of the active tree changes which entities supply nodes. The rebuild happens now
        /// only if nodes are in use; otherwise the flag waits for the next UpdateNodes call.
        /// </summary>
        private void ActiveDoc_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (!Running)
            {
                return;
            }
            if (e.PropertyName == nameof(XcDoc.ActiveTree))
            {
                _recalculateNodes = true;
                if (UseSelectionNodes)
                {
                    UpdateNodes();
                }
            }
        }

        /// <summary>
        /// Ignores moves while the left or right button is held and ignores touch input, so only
        /// plain hover updates the preview.
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, System.Windows.Input.MouseButtonState left, System.Windows.Input.MouseButtonState right, System.Windows.Input.MouseButtonState middle, bool isTouchEvent)
        {
            if (left == System.Windows.Input.MouseButtonState.Pressed || right == System.Windows.Input.MouseButtonState.Pressed)
            {
                return;
            }
            if (isTouchEvent)
            {
                return;
            }
            HandleMove(x, y);
        }

        /// <summary>
        /// Updates the preview for whichever point is being picked. In the second phase it also
        /// draws a dashed blue line from the fixed first point to the point under the cursor.
        /// </summary>
        private void HandleMove(int x, int y)
        {
            if (!_settingStart)
            {
                // Copies the normal found under the cursor into the active vector, which later
                // serves as the first point's normal.
                _firstPoint = GetGeometryUnderMouse(_tempFirstGeometryGroup, x, y);
                _activeCoplanarVector = _secondCoplanarVector;
            }
            else
            {
                XcLine dimLine = new XcLine();
                // GetGeometryUnderMouse clears the second group before adding the marker, so the
                // line added below is the only other item in it.
                _secondPoint = GetGeometryUnderMouse(_tempSecondGeometryGroup, x, y);
                _firstCoplanarVector = _secondCoplanarVector;
                dimLine.StartPoint = _firstPoint;
                dimLine.EndPoint = _secondPoint;
                dimLine.DrawColor = XcColor.DodgerBlue;
                dimLine.LineWidthMultiplier = 4;
                dimLine.IsDashed = true;
                _tempSecondGeometryGroup.Geometry.Add(dimLine);
            }
            _mainVM.Refresh();
        }

        /// <summary>
        /// Left-click handler that fixes the first or second point. It is ignored while the view is
        /// panning.
        /// </summary>
        public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount)
        {
            if (changedButton != System.Windows.Input.MouseButton.Left)
            {
                return;
            }
            if (_mainVM.ViewManager.IsPanning)
            {
                return;
            }
            // Repeats the hover pick at the click position, so the stored point and normal match
            // where the click landed even without a prior move.
            if (!_settingStart)
            {
                _firstPoint = GetGeometryUnderMouse(_tempFirstGeometryGroup, x, y);
                _activeCoplanarVector = _secondCoplanarVector;
            }
            else
            {
                _secondPoint = GetGeometryUnderMouse(_tempSecondGeometryGroup, x, y);
                _firstCoplanarVector = _secondCoplanarVector;
            }
            // Old dimensions vanish on every click. When the second point is set they are rebuilt
            // below by UpdateLabel.
            _measurementDimsLayer.Clear();
            if (!_settingStart)
            {
                // GetGeometryUnderMouse adds at most one marker, so a count of one means something
                // was hit. A click on empty space produces no marker and leaves the phase
                // unchanged.
                if (_tempFirstGeometryGroup.Geometry.Count == 1)
                {
                    foreach (var item in _lockedGeometry)
                    {
                        item.Points.Dehighlight();
                    }
                    _lockedGeometry.Clear();
                    _settingStart = true;
                    if (_activeSelectedPoint != null)
                    {
                        _activeSelectedPoint.Points.Highlight(_activeSelectedPoint.Index);
                        _lockedGeometry.Add(_activeSelectedPoint);
                    }
                }
            }
            else
            {
                // The second point is accepted only when a marker was produced. This count check
                // happens after the pick has cleared the rubber-band line.
                if (_tempSecondGeometryGroup.Geometry.Count == 1)
                {
                    // Builds dimensions and HUD text from _firstPoint and _secondPoint while both
                    // are still set.
                    UpdateLabel();

                    foreach (var item in _lockedGeometry)
                    {
                        //если только вторая точка сохранена
                        if (item.SelectionIndex == 1)
                        {
                            item.Points.Dehighlight(item.Index);
                        }
                    }
                    // Highlights and locks the newly picked point. With LockFirstPoint on, it is
                    // replaced at the next second-point click by the SelectionIndex check above.
                    if (_activeSelectedPoint != null)
                    {
                        _activeSelectedPoint.Points.Highlight(_activeSelectedPoint.Index);
                        _lockedGeometry.Add(_activeSelectedPoint);
                    }

                    // Without the lock, the next click starts a new measurement. With it,
                    // _settingStart stays true and the first marker remains, so clicks keep
                    // measuring from the same first point.
                    if (!LockFirstPoint)
                    {
                        _settingStart = false;
                        _tempFirstGeometryGroup.Geometry.Clear();
                    }
                    _tempSecondGeometryGroup.Geometry.Clear();
                    // UpdateLabel cleared Layer, so the preview groups are added back for the next
                    // pick.
                    Layer.Geometry.Add(_tempFirstGeometryGroup);
                    Layer.Geometry.Add(_tempSecondGeometryGroup);
                    _mainVM.ViewManager.DeselectionEnabled = false;
                    _mainVM.ViewManager.SelectionEnabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds snap nodes only while the dirty flag is set, then shows or hides the node layer
        /// according to UseSelectionNodes. Nodes come from visible entities of the active tree, and
        /// the per-category settings flags decide which node types SelectionNodeBuilder creates.
        /// </summary>
        private void UpdateNodes()
        {
            if (_recalculateNodes)
            {
                _recalculateNodes = false;
                List<XcEntity> tagsToUse = new List<XcEntity>();
                var activeTree = _mainVM.ActiveDoc.ActiveTree;
                var list = activeTree.GetFlatTreeItems(true);
                foreach (var entity in list)
                {
                    // While a rebar is selected, every rebar entity is made visible so its nodes
                    // can be snapped to. TryAdd keeps the first recorded visibility, so repeated
                    // rebuilds do not overwrite the original value that End restores.
                    if (_mainVM.ActiveDoc.SelectedEntity is XcRebar && entity.EntityType == eStWpcEEntityType.StRebar)
                    {
                        _oldVisibilities.TryAdd(entity, entity.IsVisible);
                        entity.IsVisible = true;
                        tagsToUse.Add(entity);
                    }
                    if (entity.IsVisible)
                    {
                        tagsToUse.Add(entity);
                    }
                }
                List<XcPoints> nodes = SelectionNodeBuilder.CreateSelectionNodes(tagsToUse, _mainVM.Settings.UserSettings.MeasureEmbeds, _mainVM.Settings.UserSettings.MeasureOrigins, _mainVM.Settings.UserSettings.MeasureMidpoints, _mainVM.Settings.UserSettings.MeasureApparentIntersections, _mainVM.Settings.UserSettings.MeasurePlatePoints, _mainVM.Settings.UserSettings.MeasureFaceCenters, _mainVM.Settings.UserSettings.MeasureConcrete, false);

                // Node layer contents are replaced, not merged, so nodes of entities no longer in
                // the list disappear.
                _mainVM.ViewManager.NodeLayer.Clear();
                foreach (var node in nodes)
                {
                    _mainVM.ViewManager.NodeLayer.Geometry.Add(node);
                }
            }
            if (UseSelectionNodes)
            {
                _mainVM.ViewManager.ShowNodeLayer();
            }
            else
            {
                _mainVM.ViewManager.HideNodeLayer();
            }
            if (OnNodeUpdate != null)
            {
                OnNodeUpdate(this, null);
            }
        }

        /// <summary>
        /// Builds the X, Y and Z dimensions and an aligned dimension between the two points, then
        /// writes HUD text. When both picks carried a plane normal and those normals are parallel,
        /// or only one pick carried one, it also reports the distance along that normal.
        /// </summary>
        private void UpdateLabel()
        {
            Layer.Clear();
            List<XcChainDimension> dims = new List<XcChainDimension>();
            var viewDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
            var viewUp = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
            XcChainDimension aligned = DimensionBuilder.BuildAligned(_firstPoint, _secondPoint, new PointInfo() { Type = eDimensionEntityType.Vertex }, new PointInfo() { Type = eDimensionEntityType.Vertex }, _mainVM.Scene.ActiveCamera);
            var dimsNeeded = DimensionBuilder.BuildXYZ(_firstPoint, _secondPoint, _mainVM.Scene.ActiveCamera);

            // Counts the axis dimensions whose text does not start with a fixed prefix. The
            // aligned dimension is added only when more than one axis dimension passes that test.
            int booleanCounter = 0;
            foreach (var dim in dimsNeeded)
            {
                if (!dim.ToString().StartsWith(Caldarix.jnh("譩޾ఱᶲ⃳㭴㝵", 286845930)))
                {
                    booleanCounter++;
                }
                dims.Add(dim);
            }

            //don't print arrow distance for linear
            if (booleanCounter > 1)
            {
                dims.Add(aligned);
            }

            // The code expects BuildXYZ to return at least three dimensions, in X, Y, Z order.
            string xDimString = dimsNeeded[0].ToString();
            string yDimString = dimsNeeded[1].ToString();
            string zDimString = dimsNeeded[2].ToString();

            // An axis dimension with a single length has its HUD text blanked, though it is still
            // drawn.
            if (dimsNeeded[0].GetLengths().Count == 1)
            {
                xDimString = "";
            }
            if (dimsNeeded[1].GetLengths().Count == 1)
            {
                yDimString = "";
            }
            if (dimsNeeded[2].GetLengths().Count == 1)
            {
                zDimString = "";
            }

            // The normal-distance branches pick the normal to use. If both are set and parallel or
            // opposite, the active one is used. If both are set but not parallel, the HUD omits
            // the normal distance. If only one is set, that one is used.
            if (!GeomUtils.VectorEquals(_activeCoplanarVector, XcVector3.Zero))
            {
                if (!GeomUtils.VectorEquals(_firstCoplanarVector, XcVector3.Zero))
                {
                    if (GeomUtils.VectorEqualsOrOpposite(_activeCoplanarVector, _firstCoplanarVector))
                    {
                        // Projects the point difference onto the normal and drops the sign. For
                        // example, first (0,0,0), second (1,2,3) and normal (0,0,1) give a dot
                        // product of 3, so 3 is shown. A normal of (0,0,-1) gives -3, which also
                        // becomes 3.
                        double distance = XcVector3.Dot((_secondPoint - _firstPoint), _activeCoplanarVector);
                        if (distance < 0)
                        {
                            distance *= -1;
                        }
                        // The distance is formatted in the user's selected units and rounded with
                        // the document's measurement rounding before it goes into the HUD.
                        string formattedMeasurement = UnitConverter.Convert(distance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                        _mainVM.Scene.HUDText = Caldarix.jnh("莯۫⠤Ỡ≗㍘㙙䐚ḟㅥ㠧ᐨ㡩ឪ厫¬㫭⁮㿰䑵拶ч㛷䗸㝹⑺潻꽽꽽稾〿犿砿됥䞄攻㩝", 61341715) + formattedMeasurement + Caldarix.jnh("蛗ቲᕳ⁔⁕奖἗⅘⍙▚䙛䩜㥞唟妠䭡ᕢ⹣岤皥⑦溦ၨ㑩枪⅑⽫箬普覭▯㑰┱▲㉳▴㉵㥶ᅷ憸⡹㙺屻▼签砿稿括㩝", 26208230) + xDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿されﾜﾜ潾肿¾痾￿㩝", 94940123) + yDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿瑒ﾜﾜ潾肿¾痾￿㩝", 203799094) + zDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​䍛\u2061᝼ᙽ⭾⁑砒盛䠯䌇偑唒歋棌杇臌स奒᥸㤶¹◺⡻⥼㑽捾硿傿□丿⩿㹿㩝", 88357849) + aligned;
                    }
                    else
                    {
                        _mainVM.Scene.HUDText = Caldarix.jnh("", 60306) + xDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿されﾜﾜ潾肿¾痾￿㩝", 94940123) + yDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿瑒ﾜﾜ潾肿¾痾￿㩝", 203799094) + zDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​䍛\u2061᝼ᙽ⭾⁑砒盛䠯䌇偑唒歋棌杇臌स奒᥸㤶¹◺⡻⥼㑽捾硿傿□丿⩿㹿㩝", 88357849) + aligned;
                    }
                }
                else
                {
                    // Only the first point had a normal here, so the distance is measured along it
                    // without any parallel check.
                    double distance = XcVector3.Dot((_secondPoint - _firstPoint), _activeCoplanarVector);
                    if (distance < 0)
                    {
                        distance *= -1;
                    }
                    string formattedMeasurement = UnitConverter.Convert(distance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                    _mainVM.Scene.HUDText = Caldarix.jnh("莯۫⠤Ỡ≗㍘㙙䐚ḟㅥ㠧ᐨ㡩ឪ厫¬㫭⁮㿰䑵拶ч㛷䗸㝹⑺潻꽽꽽稾〿犿砿됥䞄攻㩝", 61341715) + formattedMeasurement + Caldarix.jnh("蛗ቲᕳ⁔⁕奖἗⅘⍙▚䙛䩜㥞唟妠䭡ᕢ⹣岤皥⑦溦ၨ㑩枪⅑⽫箬普覭▯㑰┱▲㉳▴㉵㥶ᅷ憸⡹㙺屻▼签砿稿括㩝", 26208230) + xDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿されﾜﾜ潾肿¾痾￿㩝", 94940123) + yDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿瑒ﾜﾜ潾肿¾痾￿㩝", 203799094) + zDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​䍛\u2061᝼ᙽ⭾⁑砒盛䠯䌇偑唒歋棌杇臌स奒᥸㤶¹◺⡻⥼㑽捾硿傿□丿⩿㹿㩝", 88357849) + aligned;
                }
            }
            else if (!GeomUtils.VectorEquals(_firstCoplanarVector, XcVector3.Zero))
            {
                // Only the second point had a normal here, so the distance is measured along it.
                double distance = XcVector3.Dot((_secondPoint - _firstPoint), _firstCoplanarVector);
                if (distance < 0)
                {
                    distance *= -1;
                }
                string formattedMeasurement = UnitConverter.Convert(distance, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding);
                _mainVM.Scene.HUDText = Caldarix.jnh("莯۫⠤Ỡ≗㍘㙙䐚ḟㅥ㠧ᐨ㡩ឪ厫¬㫭⁮㿰䑵拶ч㛷䗸㝹⑺潻꽽꽽稾〿犿砿됥䞄攻㩝", 61341715) + formattedMeasurement + Caldarix.jnh("蛗ቲᕳ⁔⁕奖἗⅘⍙▚䙛䩜㥞唟妠䭡ᕢ⹣岤皥⑦溦ၨ㑩枪⅑⽫箬普覭▯㑰┱▲㉳▴㉵㥶ᅷ憸⡹㙺屻▼签砿稿括㩝", 26208230) + xDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿されﾜﾜ潾肿¾痾￿㩝", 94940123) + yDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿瑒ﾜﾜ潾肿¾痾￿㩝", 203799094) + zDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​䍛\u2061᝼ᙽ⭾⁑砒盛䠯䌇偑唒歋棌杇臌स奒᥸㤶¹◺⡻⥼㑽捾硿傿□丿⩿㹿㩝", 88357849) + aligned;
            }
            else
            {
                _mainVM.Scene.HUDText = Caldarix.jnh("", 60306) + xDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿されﾜﾜ潾肿¾痾￿㩝", 94940123) + yDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​⍥桦ᙧ⭨恩偪㕫奬䑭楮洯オ䍲ᱳᑴ࿵䈶ᑷ⡹㙺屻▼签砿稿瑒ﾜﾜ潾肿¾痾￿㩝", 203799094) + zDimString + Caldarix.jnh("蘗ਲ਼ᩴ\u2009​䍛\u2061᝼ᙽ⭾⁑砒盛䠯䌇偑唒歋棌杇臌स奒᥸㤶¹◺⡻⥼㑽捾硿傿□丿⩿㹿㩝", 88357849) + aligned;
            }
            // Every dimension gets inline text, zero extension length, overlap and gap, and text
            // facing the current camera before it is added to the dimension layer.
            foreach (var dim in dims)
            {
                dim.TextAlignment = eTextAlignment.Inline;
                dim.ExtensionLength = 0;
                dim.Overlap = 0;
                dim.ExtensionGap = 0;
                DimensionBuilder.SetDimTextOrientation(dim, _mainVM.Scene.ActiveCamera);
                _measurementDimsLayer.Geometry.Add(dim);
            }
        }

        /// <summary>
        /// Returns the world point to use for the cursor and refills the given group with at most
        /// one marker. It resets _activeSelectedPoint and _secondCoplanarVector and sets them again
        /// only for a point-set hit or a plane or face hit. Without any hit it returns the camera's
        /// screen-to-world point and adds no marker.
        /// </summary>
        private XcVector3 GetGeometryUnderMouse(XcGeometryGroup group, int x, int y)
        {
            _activeSelectedPoint = null;
            _secondCoplanarVector = XcVector3.Zero;
            group.Geometry.Clear();
            XcVector3 ptIntersect;
            bool addedTemp = false;
            // A hit two levels deep means a sub-part of a model was hit. Modifier keys then choose
            // how the point snaps.
            if (_mainVM.ViewManager.MouseOverHit?.InnerHitInfo?.InnerHitInfo != null)
            {
                var innerHit = _mainVM.ViewManager.MouseOverHit.InnerHitInfo.InnerHitInfo;
                ptIntersect = _mainVM.ViewManager.MouseOverHit.HitPoint;
                var innerHitGeom = innerHit.Geometry;
                // With Ctrl held over a model that has meshes, the point snaps to the model origin
                // and an X marker is drawn.
                if ((System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl)) && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel mod && mod.Meshes.Count > 0)
                {
                    //mesh point of intersection could be anywhere on the plane or line
                    ptIntersect = mod.GetOrigin();
                    addedTemp = true;
                }
                else if ((System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift)) && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel mod2)
                {
                    var edges = mod2.GetSimpleEdges(true);
                    var distances = new Dictionary<XcVector3, float>();
                    foreach (var edge in edges)
                    {
                        if (!distances.ContainsKey(edge.StartPoint))
                        {
                            float disttopt = (edge.StartPoint - ptIntersect).Length;
                            distances.Add(edge.StartPoint, Math.Abs(disttopt));
                        }
                        if (!distances.ContainsKey(edge.EndPoint))
                        {
                            float disttopt = (edge.EndPoint - ptIntersect).Length;
                            distances.Add(edge.EndPoint, Math.Abs(disttopt));
                        }
                    }
                    var closestToPoint = distances.Aggregate((first, second) => first.Value < second.Value ? first : second);
                    ptIntersect = closestToPoint.Key;
                    addedTemp = true;
                }
                else if (innerHitGeom is XcFace innerFace)
                {
                    XcVector3 normal = innerFace.GetFacingDirection(false);
                    _secondCoplanarVector = normal;
                    XcVector3 axis1 = XcVector3.UnitX;
                    // Axis1 is normal × Z, normalized, except when the normal is parallel to Z,
                    // where the cross product would be zero, so X is used instead. Axis2 completes
                    // the in-plane pair.
                    if (!GeomUtils.VectorEqualsOrOpposite(XcVector3.UnitZ, normal))
                    {
                        axis1 = (XcVector3.Cross(normal, XcVector3.UnitZ)).Normalized();
                    }
                    XcVector3 axis2 = (XcVector3.Cross(normal, axis1)).Normalized();
                    // Corners are offset by half a side from the hit point, so the square of side
                    // 0.1524 is centered on it. With normal (0,0,1), axis1 is X and axis2 is Y,
                    // which gives corners at p+(0.0762,-0.0762), (-0.0762,-0.0762),
                    // (-0.0762,0.0762) and (0.0762,0.0762). Adding pt1 again closes the loop.
                    XcVector3 pt1 = (ptIntersect + axis1 * 0.0762f - axis2 * 0.0762f);
                    XcVector3 pt2 = (pt1 - axis1 * 0.1524f);
                    XcVector3 pt3 = (pt2 + axis2 * 0.1524f);
                    XcVector3 pt4 = (pt3 + axis1 * 0.1524f);
                    XcPolyLine pln = new XcPolyLine();
                    pln.Points.Add(pt1);
                    pln.Points.Add(pt2);
                    pln.Points.Add(pt3);
                    pln.Points.Add(pt4);
                    pln.Points.Add(pt1);
                    pln.LineWidthMultiplier = 4;
                    pln.DrawColor = XcColor.RebeccaPurple;
                    group.Geometry.Add(pln);
                }
                else if (innerHitGeom is XcLine)
                {
                    addedTemp = true;
                }
                // Draws an X facing the camera. Axis1 is the camera's X direction and axis2 is its
                // up direction. The path pt1, pt3, hit point, pt2, pt4 traces one diagonal through
                // the hit point and then the other.
                if (addedTemp)
                {
                    XcVector3 axis1 = XcVector3.UnitX;
                    axis1 = XcVector3.TransformVector(axis1, _mainVM.Scene.ActiveCamera.Transform);

                    XcVector3 axis2 = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
                    XcVector3 pt1 = (ptIntersect + axis1 * 0.0762f + axis2 * 0.0762f);
                    XcVector3 pt2 = (pt1 - axis1 * 0.1524f);
                    XcVector3 pt3 = (pt2 - axis2 * 0.1524f);
                    XcVector3 pt4 = (pt3 + axis1 * 0.1524f);
                    XcPolyLine pln = new XcPolyLine();
                    pln.Points.Add(pt1);
                    pln.Points.Add(pt3);
                    pln.Points.Add(ptIntersect);
                    pln.Points.Add(pt2);
                    pln.Points.Add(pt4);
                    pln.LineWidthMultiplier = 4;
                    pln.DrawColor = XcColor.RebeccaPurple;
                    group.Geometry.Add(pln);
                }
            }
            else if (_mainVM.ViewManager.MouseOverHit != null)
            {
                ptIntersect = _mainVM.ViewManager.MouseOverHit.HitPoint;
                // A top-level plane hit uses the plane normal and the same centered square as a
                // face hit.
                var curPlane = _mainVM.ViewManager.MouseOverHit.Geometry as XcPlane;
                if (curPlane != null)
                {
                    ptIntersect = (_mainVM.ViewManager.MouseOverHit.HitPoint);
                    XcVector3 normal = curPlane.Normal;
                    _secondCoplanarVector = normal;
                    XcVector3 axis1 = XcVector3.UnitX;
                    if (!GeomUtils.VectorEqualsOrOpposite(XcVector3.UnitZ, normal))
                    {
                        axis1 = (XcVector3.Cross(normal, XcVector3.UnitZ)).Normalized();
                    }
                    XcVector3 axis2 = (XcVector3.Cross(normal, axis1)).Normalized();
                    XcVector3 pt1 = (ptIntersect + axis1 * 0.0762f - axis2 * 0.0762f);
                    XcVector3 pt2 = (pt1 - axis1 * 0.1524f);
                    XcVector3 pt3 = (pt2 + axis2 * 0.1524f);
                    XcVector3 pt4 = (pt3 + axis1 * 0.1524f);
                    XcPolyLine pln = new XcPolyLine();
                    pln.Points.Add(pt1);
                    pln.Points.Add(pt2);
                    pln.Points.Add(pt3);
                    pln.Points.Add(pt4);
                    pln.Points.Add(pt1);
                    pln.LineWidthMultiplier = 4;
                    pln.DrawColor = XcColor.RebeccaPurple;
                    group.Geometry.Add(pln);
                }
                else if (_mainVM.ViewManager.MouseOverHit.Geometry is XcPoints pts)
                {
                    XcPoint pt = new XcPoint();
                    pt.Tag = Caldarix.jnh("蝕婩̊ῥᶦ♧㋨Ⱪオ䕫䝬", 202658211);
                    pt.IsVisible = false;
                    pt.Position = _mainVM.ViewManager.MouseOverHit.HitPoint;
                    pt.DrawColor = _mainVM.Settings.UserSettings.SelectedItemColor;
                    ptIntersect = (_mainVM.ViewManager.MouseOverHit.HitPoint);
                    _activeSelectedPoint = new SelectedXcPoints()
                    {
                        Points = pts,
                        Index = pts.Points.IndexOf(_mainVM.ViewManager.MouseOverHit.HitPoint),
                        SelectionIndex = _settingStart == true ? 1 : 0
                    };
                    group.Geometry.Add(pt);
                }
                else if (_mainVM.ViewManager.MouseOverHit.Geometry is XcFace face)
                {
                    XcVector3 normal = face.GetFacingDirection(false);
                    _secondCoplanarVector = normal;
                    XcVector3 axis1 = XcVector3.UnitX;
                    if (!GeomUtils.VectorEqualsOrOpposite(XcVector3.UnitZ, normal))
                    {
                        axis1 = (XcVector3.Cross(normal, XcVector3.UnitZ)).Normalized();
                    }
                    XcVector3 axis2 = (XcVector3.Cross(normal, axis1)).Normalized();
                    XcVector3 pt1 = (ptIntersect + axis1 * 0.0762f - axis2 * 0.0762f);
                    XcVector3 pt2 = (pt1 - axis1 * 0.1524f);
                    XcVector3 pt3 = (pt2 + axis2 * 0.1524f);
                    XcVector3 pt4 = (pt3 + axis1 * 0.1524f);
                    XcPolyLine pln = new XcPolyLine();
                    pln.Points.Add(pt1);
                    pln.Points.Add(pt2);
                    pln.Points.Add(pt3);
                    pln.Points.Add(pt4);
                    pln.Points.Add(pt1);
                    pln.LineWidthMultiplier = 4;
                    pln.DrawColor = XcColor.RebeccaPurple;
                    group.Geometry.Add(pln);
                }
            }
            else
            {
                // With nothing under the cursor, the point is unprojected at depth 0. No marker is
                // added, so a click here is not accepted.
                ptIntersect = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
            }
            return ptIntersect;
        }
    }
}
