/*
 * Lets the user pick points in the 3D view to build a new chain dimension, or to re-pick the
 * points of an existing one, and exposes bindable properties for a companion window. Start opens
 * the window, puts the picked-point geometry at index 0 of the jig layer and builds selection
 * nodes; it enters edit mode when the dimension manager already has a selected dimension. Each
 * click goes through ProcessHitInfo, which adds or removes an entry in the parallel lists _points
 * and _pointInfos. In create mode, ConstructTempDimension rebuilds a preview at layer index 1, and
 * a click in empty space turns it into a document entity; in edit mode, EditDimension writes the
 * lists back to the selected dimension. End undoes the view changes and unsubscribes the handlers
 * that Start added.
 */
using netDxf.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Jig state is split between the picked-point lists, the preview at jig layer index 1, and the
    /// selected dimension; most setters below that change the selected dimension also mark the
    /// active document modified and refresh the view.
    /// </summary>
    public class DimensionJig : JigBase
    {
        /// <summary>
        /// Depends only on IsEditingDimensions, whose setter raises the change notification for
        /// this title.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                if (IsEditingDimensions)
                {
                    return "Edit Dimension";
                }
                else
                {
                    return "Draw Dimension";
                }
            }
        }

        private DimensionJigWindow window;

        /// <summary>
        /// True only while a dimension is selected; the SelectedDimension setter raises its change
        /// so the window's option controls enable or disable together.
        /// </summary>
        public bool OptionsEnabled
        {
            get
            {
                if (SelectedDimension == null)
                {
                    return false;
                }
                return true;
            }
        }

        private XcChainDimension _selectedDimension;
        /// <summary>
        /// Setting this raises change notifications for every property that reads the selected
        /// dimension, so the window rebinds all of them in one step.
        /// </summary>
        public XcChainDimension SelectedDimension
        {
            get
            {
                return _selectedDimension;
            }
            set
            {
                _selectedDimension = value;
                // Points are reloaded only in edit mode, so the in-progress chain survives in
                // create mode; assigning null here while editing empties both point lists.
                if (IsEditingDimensions)
                {
                    LoadPointsIntoCollection(_selectedDimension);
                }
                FirePropertyChanged(nameof(SelectedDimension));
                FirePropertyChanged(nameof(OptionsEnabled));
                FirePropertyChanged(nameof(StartText));
                FirePropertyChanged(nameof(EndText));
                FirePropertyChanged(nameof(SelectedTextAlignment));
                FirePropertyChanged(nameof(SelectedTextSize));
                FirePropertyChanged(nameof(SelectedDimensionDirection));
                FirePropertyChanged(nameof(SelectedDimensionStyle));
                FirePropertyChanged(nameof(StatusText));
            }
        }

        /// <summary>
        /// Info-bar prompts; when edge selection ends, the edit or start prompt is restored
        /// according to the current mode.
        /// </summary>
        public const string EDIT_DIM_MESSAGE = "Select dimensions to edit points.";
        public const string START_NEW_DIM_MESSAGE = "Select a point to start a new dimension.";
        public const string ADD_POINTS_MESSAGE = "Select additional points for the dimension or click in empty space to finish.";
        public const string SELECT_EDGE_MESSAGE = "Select an edge to define the dimension direction.";

        /// <summary>
        /// Returns null with no selection, and assignments are ignored then; otherwise the text is
        /// written straight to the dimension and the document is flagged modified.
        /// </summary>
        public string StartText
        {
            get
            {
                if (SelectedDimension != null)
                {
                    return SelectedDimension.StartText;
                }
                return null;
            }
            set
            {
                if (SelectedDimension != null)
                {
                    SelectedDimension.StartText = value;
                    if (_mainVM.ActiveDoc != null)
                    {
                        _mainVM.ActiveDoc.IsModified = true;
                    }
                    _mainVM.Refresh();
                }
            }
        }

        public string EndText
        {
            get
            {
                if (SelectedDimension != null)
                {
                    return SelectedDimension.EndText;
                }
                return null;
            }
            set
            {
                if (SelectedDimension != null)
                {
                    SelectedDimension.EndText = value;
                    if (_mainVM.ActiveDoc != null)
                    {
                        _mainVM.ActiveDoc.IsModified = true;
                    }
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// Built from the enum names so the string chosen in the window can be parsed back by the
        /// SelectedTextAlignment setter.
        /// </summary>
        public string[] TextAlignments
        {
            get
            {
                return Enum.GetNames(typeof(eTextAlignment));
            }
        }

        public string SelectedTextAlignment
        {
            get
            {
                if(SelectedDimension != null)
                {
                    return SelectedDimension.TextAlignment.ToString();
                }
                return null;
            }
            set
            {
                if(SelectedDimension != null)
                {
                    // The value must be one of the names in TextAlignments; Enum.Parse throws for
                    // any other string, including null.
                    eTextAlignment val = (eTextAlignment)Enum.Parse(typeof(eTextAlignment), value);
                    SelectedDimension.TextAlignment = val;

                    if (_mainVM.ActiveDoc != null)
                    {
                        _mainVM.ActiveDoc.IsModified = true;
                    }
                    _mainVM.Refresh();
                }
            }
        }

        public string[] TextSizes
        {
            get
            {
                return Constants.TEXT_SIZES;
            }
        }

        /// <summary>
        /// Converts between the dimension's height multiplier and a display string through
        /// Constants; with no selection, the getter reports the first size.
        /// </summary>
        public string SelectedTextSize
        {
            get
            {
                if(SelectedDimension != null)
                {
                    return Constants.GetTextSizeFromValue(SelectedDimension.TextHeightMultiplier);
                }
                return Constants.TEXT_SIZES[0];
            }
            set
            {
                if(SelectedDimension != null)
                {
                    float val = Constants.GetValueFromTextSize(value);
                    SelectedDimension.TextHeightMultiplier = val;

                    if (_mainVM.ActiveDoc != null)
                    {
                        _mainVM.ActiveDoc.IsModified = true;
                    }
                    _mainVM.Refresh();
                }
                // Raised even when nothing is selected, so a bound list re-reads the getter and
                // falls back to the first size instead of keeping the unapplied choice.
                FirePropertyChanged(nameof(SelectedTextSize));
            }
        }


        /// <summary>
        /// A new list is built on each read; FromEdge is left out while editing, and the
        /// IsEditingDimensions setter notifies this property so the window's choices follow the
        /// mode.
        /// </summary>
        public List<string> DimensionDirections
        {
            get
            {
                List<string> dirList = Enum.GetNames(typeof(eDimensionDirection)).ToList();
                if (IsEditingDimensions)
                {
                    dirList.Remove(eDimensionDirection.FromEdge.ToString());
                }
                return dirList;
            }
        }

        /// <summary>
        /// Holds the direction used for new dimensions and starts as Aligned; End does not reset
        /// it, so Start can resume directly in edge selection when the previous session ended on
        /// FromEdge.
        /// </summary>
        private string _selectedDimensionDirection = eDimensionDirection.Aligned.ToString();
        /// <summary>
        /// With a selection, the getter derives the direction from the dimension's geometry rather
        /// than from the stored string, so an edge-based dimension lying along (0,-1,0) reports Y,
        /// and one off every axis reports Aligned.
        /// </summary>
        public string SelectedDimensionDirection
        {
            get
            {
                if (SelectedDimension != null)
                {
                    return GetDimensionDirection(SelectedDimension).ToString();
                }
                else
                {
                    return _selectedDimensionDirection;
                }
            }
            set
            {
                _selectedDimensionDirection = value;
                // FromEdge needs an edge first, so no rebuild happens here; OnMouseClick applies
                // the direction once a line is picked.
                if (_selectedDimensionDirection == eDimensionDirection.FromEdge.ToString())
                {
                    IsSelectingEdge = true;
                }
                else
                {
                    IsSelectingEdge = false;
                    if (SelectedDimension != null)
                    {
                        // The selected dimension is rebuilt in place, and the manager's selection
                        // highlight is cleared.
                        eDimensionDirection val = (eDimensionDirection)Enum.Parse(typeof(eDimensionDirection), _selectedDimensionDirection);
                        SetDimensionDirection(SelectedDimension, val);
                        _mainVM.DimensionManager.ClearSelectionGeometry();
                        _mainVM.Refresh();
                    }
                    else
                    {
                        // Create mode: only the preview changes, and it appears only once at least
                        // two points are picked.
                        ConstructTempDimension();
                    }
                }
            }
        }

        /// <summary>
        /// Direction of the last picked edge; it stays Zero until an edge is clicked, is used by
        /// every FromEdge build, and is reset by End. In create mode, picking the edge doesn't
        /// rebuild the preview; the next point click does.
        /// </summary>
        private XcVector3 _extensionDir = XcVector3.Zero;

        /// <summary>
        /// Original visibility of entities that SetNodeVisibility forced visible; End writes these
        /// values back and empties the map.
        /// </summary>
        private Dictionary<XcEntity, bool> _visibilityMap = new Dictionary<XcEntity, bool>();

        /// <summary>
        /// Picked points take priority over the selected dimension's count; in edit mode the lists
        /// mirror the selection, so the first branch normally applies there too.
        /// </summary>
        public string StatusText
        {
            get
            {
                if (_points.Points.Count > 0)
                {
                    return "Points: " + _points.Points.Count.ToString();
                }
                else if (SelectedDimension != null)
                {
                    return "Points: " + SelectedDimension.GetPointCount().ToString();
                }
                else
                {
                    return "Hover over a dimension to edit.";
                }
            }
        }

        /// <summary>
        /// Drawn at index 0 of the jig layer, with the preview dimension at index 1; _points and
        /// _pointInfos are parallel lists, so every add or remove must touch both at the same
        /// index.
        /// </summary>
        private XcPoints _points = new XcPoints();
        private List<PointInfo> _pointInfos = new List<PointInfo>();

        public string[] DimensionStyles
        {
            get
            {
                return Enum.GetNames(typeof(eDimensionStyle));
            }
        }

        /// <summary>
        /// The view's text orientation is refreshed even when no dimension is selected and the
        /// value is therefore not applied.
        /// </summary>
        public string SelectedDimensionStyle
        {
            get
            {

                if(SelectedDimension != null)
                {
                    return SelectedDimension.Style.ToString();
                }
                return null;
            }
            set
            {
                if(SelectedDimension != null)
                {
                    SelectedDimension.Style = (eDimensionStyle)Enum.Parse(typeof(eDimensionStyle), value);
                }
                _mainVM.ViewManager.SetTextOrientation();
                _mainVM.Refresh();
            }
        }

        private bool _isSelectingEdge = false;
        /// <summary>
        /// The setter acts only on a real change, so SaveShading and RestoreShading stay paired.
        /// Entering switches every visible model's meshes to wireframe and hides the node layer so
        /// edges can be clicked; leaving shows the node layer and restores the saved shading.
        /// </summary>
        public bool IsSelectingEdge
        {
            get
            {
                return _isSelectingEdge;
            }
            set
            {
                if (_isSelectingEdge != value)
                {
                    _isSelectingEdge = value;
                    if (_isSelectingEdge)
                    {
                        _mainVM.SetInfoMessage(SELECT_EDGE_MESSAGE);
                        _mainVM.ViewManager.HideNodeLayer();
                        _mainVM.StateManager.SaveShading();
                        // Only entities that are visible at this moment are switched to wireframe;
                        // RestoreShading later returns them to the state that SaveShading
                        // captured.
                        List<XcEntity> items = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true).Where(x => x.IsVisible == true).ToList();
                        foreach (XcEntity item in items)
                        {
                            XcModel model = item.Geometry as XcModel;
                            if (model != null)
                            {
                                GeomUtils.ForEach(model.Meshes, x => x.ShadingMode = eShadingMode.Wireframe);
                            }
                        }
                    }
                    else
                    {
                        if(IsEditingDimensions)
                        {
                            _mainVM.SetInfoMessage(EDIT_DIM_MESSAGE);
                        }
                        else
                        {
                            _mainVM.SetInfoMessage(START_NEW_DIM_MESSAGE);
                        }
                        _mainVM.ViewManager.ShowNodeLayer();
                        _mainVM.StateManager.RestoreShading();
                    }
                }
            }
        }

        private bool _isEditingDimensions;
        /// <summary>
        /// Start sets this from whether the dimension manager already had a selection; dependent
        /// title, direction list and status text are notified.
        /// </summary>
        public bool IsEditingDimensions
        {
            get
            {
                return _isEditingDimensions;
            }
            set
            {
                _isEditingDimensions = value;
                FirePropertyChanged(nameof(WindowTitle));
                FirePropertyChanged(nameof(DimensionDirections));
                FirePropertyChanged(nameof(StatusText));

            }
        }

        /// <summary>
        /// When set, CreateDimension attaches new dimension entities under this entity instead of
        /// the active tree's root; End does not clear it.
        /// </summary>
        private XcEntity _parentEntityOverride;
        public XcEntity ParentEntityOverride
        {
            get
            {
                return _parentEntityOverride;
            }
            set
            {
                _parentEntityOverride = value;
            }
        }

        public DimensionJig(MainWindowViewModel mainVM) : base(mainVM)
        {
        }

        /// <summary>
        /// Order matters here: _points is added before any preview so it stays at layer index 0,
        /// and IsEditingDimensions is set before SelectedDimension so the setter loads the
        /// dimension's points. Any window left open from an earlier run is closed first, and no
        /// window is created when there is no WPF application.
        /// </summary>
        public override void Start()
        {
            base.Start();
            if(window != null)
            {
                window.Close();
            }
            if(App.Current != null)
            {
                window = new DimensionJigWindow(_mainVM, this);
                window.Owner = App.Current.MainWindow;
                window.Show();
            }
            _mainVM.ViewManager.SelectionEnabled = false;
            this.Layer.Geometry.Add(_points);
            SetNodeVisibility();
            this.Layer.Order = 3;
            _points.DrawColor = _mainVM.Settings.UserSettings.SelectedItemColor;
            _points.ScreenRadius = _mainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            if (_mainVM.DimensionManager.SelectedDimension != null)
            {
                IsEditingDimensions = true;
                SelectedDimension = _mainVM.DimensionManager.SelectedDimension;
                // While editing, the manager must not drop the selection, because the jig's point
                // lists are tied to that dimension.
                _mainVM.DimensionManager.DimensionDeselectionEnabled = false;
                _mainVM.ViewManager.ShowNodeLayer();
                _mainVM.SetInfoMessage(EDIT_DIM_MESSAGE);
            }
            else
            {
                IsEditingDimensions = false;
                // A FromEdge direction carried over from the previous session puts the jig
                // straight into edge selection, which also sets the edge prompt.
                if (_selectedDimensionDirection != eDimensionDirection.FromEdge.ToString())
                {
                    _mainVM.ViewManager.ShowNodeLayer();
                    _mainVM.SetInfoMessage(START_NEW_DIM_MESSAGE);
                }
                else
                {
                    IsSelectingEdge = true;
                }
            }
            FirePropertyChanged(nameof(StatusText));
            _mainVM.Settings.UserSettings.PropertyChanged += UserSettings_PropertyChanged;
            _mainVM.DimensionManager.PropertyChanged += DimensionMan_PropertyChanged;
        }

        /// <summary>
        /// Undoes Start in roughly reverse order. IsSelectingEdge is cleared before HideNodeLayer
        /// because leaving edge mode shows the node layer again. Clearing SelectedDimension while
        /// still in edit mode empties the point lists through its setter before they are cleared
        /// explicitly.
        /// </summary>
        public override void End()
        {
            base.End();
            if (window != null)
            {
                window.Close();
                window = null;
            }
            _mainVM.ViewManager.SelectionEnabled = true;
            foreach (KeyValuePair<XcEntity, bool> item in _visibilityMap)
            {
                item.Key.IsVisible = item.Value;
            }
            _visibilityMap.Clear();
            IsSelectingEdge = false;
            _extensionDir = XcVector3.Zero;
            SelectedDimension = null;
            _points.Points.Clear();
            _pointInfos.Clear();
            _mainVM.ViewManager.NodeLayer.Clear();
            _mainVM.ViewManager.HideNodeLayer();
            _mainVM.DimensionManager.DimensionDeselectionEnabled = true;
            _mainVM.ClearInfoMessage();
            _mainVM.Settings.UserSettings.PropertyChanged -= UserSettings_PropertyChanged;
            _mainVM.DimensionManager.PropertyChanged -= DimensionMan_PropertyChanged;
        }

        /// <summary>
        /// Keeps the jig's selection in step with the dimension manager; in edit mode each change
        /// reloads the point lists from the newly selected dimension.
        /// </summary>
        private void DimensionMan_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_mainVM.DimensionManager.SelectedDimension))
            {
                SelectedDimension = _mainVM.DimensionManager.SelectedDimension;
            }
        }

        /// <summary>
        /// Node sets are rebuilt only while the jig runs and only for settings that change node
        /// appearance or which measure points are offered.
        /// </summary>
        private void UserSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!Running) return;
            if (e.PropertyName == nameof(_mainVM.Settings.UserSettings.SelectedItemColor)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.SelectionNodeDiameter)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasureApparentIntersections)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasurePlatePoints)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasureOrigins)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasureMidpoints)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasureEmbeds)
                || e.PropertyName == nameof(_mainVM.Settings.UserSettings.MeasureFaceCenters))
            {
                SetNodeVisibility();
                _mainVM.Refresh();
            }
        }

        /// <summary>
        /// The hit is taken from the view's current mouse-over result rather than from the click
        /// coordinates. In edge mode, only a line hit is accepted and other clicks are ignored.
        /// </summary>
        public override void OnMouseClick(int i, int i1, System.Windows.Input.MouseButton changedButton, int clickCount)
        {
            HitInfo info = _mainVM.ViewManager.MouseOverHit;
            if (IsSelectingEdge)
            {
                
                HitInfo lineInfo = XcUtils.GetHitInfoByType(typeof(XcLine), info);
                if(lineInfo != null)
                {
                    IsSelectingEdge = false;
                    _extensionDir = ((XcLine)lineInfo.Geometry).Direction;
                    if(SelectedDimension != null)
                    {
                        SetDimensionDirection(SelectedDimension, eDimensionDirection.FromEdge);
                        _mainVM.DimensionManager.ClearSelectionGeometry();
                        _mainVM.Refresh();
                    }
                }
            }
            else
            {
                // A true result means the point lists changed. In edit mode they are pushed into
                // the selected dimension; in create mode the preview is rebuilt.
                if (ProcessHitInfo(info))
                {
                    if (IsEditingDimensions)
                    {
                        EditDimension(SelectedDimension);
                    }
                    else
                    {
                        if (_points.Points.Count > 0)
                        {
                            _mainVM.SetInfoMessage(ADD_POINTS_MESSAGE);
                        }
                        else
                        {
                            _mainVM.SetInfoMessage(START_NEW_DIM_MESSAGE);
                        }
                        ConstructTempDimension();
                    }
                    FirePropertyChanged(nameof(StatusText));
                }
                else 
                {
                    // An unchanged list in create mode finishes the chain: after picking A and B,
                    // a click in empty space creates a two-point dimension, while with only A
                    // picked nothing happens. Clicking an already-picked point when only two exist
                    // also returns false, so it finishes the dimension as well.
                    if (IsEditingDimensions == false)
                    {
                        if (_points.Points.Count > 1)
                        {
                            CreateDimension();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While a preview exists, it follows the cursor along its own extension direction; screen
        /// x and y are passed as a vector with z set to 0. In edit mode no preview is placed at
        /// index 1, so this does nothing.
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, System.Windows.Input.MouseButtonState left, System.Windows.Input.MouseButtonState right, System.Windows.Input.MouseButtonState middle, bool isTouchEvent)
        {
            if (_points.Points.Count > 1 && this.Layer.Geometry.Count > 1)
            {
                XcChainDimension dim = this.Layer.Geometry[1] as XcChainDimension;
                DimensionManager.DragDimension(dim, new XcVector3(x, y, 0), dim.ExtensionDirection, false, _mainVM);
            }
        }

        /// <summary>
        /// Updates the parallel point lists from one hit and reports whether they changed.
        /// Selection nodes toggle a point; line or polyline hits add the hit point; mesh hits add a
        /// point derived from the previous pick; anything else is rejected.
        /// </summary>
        private bool ProcessHitInfo(HitInfo hit)
        {
            if (hit == null)
            {
                return false;
            }

            XcGeometry geom = hit.Geometry;
            if (geom == null)
            {
                return false;
            }
            XcPoints points = geom as XcPoints;
            if (points != null)
            {
                XcVector3 hitPoint = hit.HitPoint;
                // IndexOf matches by vector equality, so clicking an already-picked node removes
                // it, but only while more than two remain. With 3 points, one is removed and 2 are
                // left; with 2, nothing changes and false is returned.
                int index = _points.Points.IndexOf(hitPoint);
                if (index >= 0)
                {
                    if (_points.Points.Count > 2)
                    {
                        _points.Points.RemoveAt(index);
                        _pointInfos.RemoveAt(index);
                        return true;
                    }
                    return false;
                }
                XcEntity entity = null;
                PointInfo pInfo = new PointInfo();
                pInfo.Type = eDimensionEntityType.StWpcENode;
                // SubIndex locates the clicked node within its node set, and the parallel
                // EntityGuids list gives the owning entity; when no guid exists at that index, the
                // point is kept without a hierarchy.
                hit.SubIndex = points.Points.IndexOf(hit.HitPoint);
                if (hit.SubIndex > -1)
                {
                    if (points.EntityGuids.Count > hit.SubIndex)
                    {
                        entity = XcUtils.GetEntity(points.EntityGuids[hit.SubIndex], _mainVM.ActiveDoc.ActiveTree.Items);
                    }
                    if (entity != null && entity.IfcObj != null)
                    {
                        pInfo.FullHierarchy = XcUtils.GetFullHierarchy(entity.IfcObj);
                    }
                }
                _points.Points.Add(hitPoint);
                _pointInfos.Add(pInfo);
            }
            else
            {
                // Lines take precedence over polylines, and both take precedence over meshes when
                // one hit matches several types.
                HitInfo lineInfo = XcUtils.GetHitInfoByType(typeof(XcLine), hit);
                if(lineInfo == null)
                {
                    lineInfo = XcUtils.GetHitInfoByType(typeof(XcPolyLine), hit);
                }
                HitInfo meshInfo = XcUtils.GetHitInfoByType(typeof(XcMesh), hit);
                if(lineInfo != null)
                {
                    // The entity is looked up from the original hit geometry, while the stored
                    // point comes from the line hit.
                    XcEntity entity = _mainVM.ActiveDoc.GetEntity(hit.Geometry);
                    PointInfo pInfo = new PointInfo();
                    pInfo.Type = eDimensionEntityType.StWpcEEntity;
                    if (entity != null && entity.IfcObj != null)
                    {
                        pInfo.FullHierarchy = XcUtils.GetFullHierarchy(entity.IfcObj);
                    }
                    _points.Points.Add(lineInfo.HitPoint);
                    _pointInfos.Add(pInfo);
                }
                else if(meshInfo != null)
                {
                    // A mesh point is found from the previous pick, so a chain cannot begin on a
                    // mesh face.
                    if (_points.Points.Count < 1)
                    {
                        _mainVM.DisplayMessage("Measure must start on an object or edge.");
                        return false;
                    }

                    XcMesh mesh = meshInfo.Geometry as XcMesh;
                    XcVector3 camDir = _mainVM.Scene.ActiveCamera.GetViewDirection();
                    // The new point comes from GeomUtils.GetClosestPoint, using the last picked
                    // point, the mesh and the camera's view direction.
                    XcVector3 proj = GeomUtils.GetClosestPoint(_points.Points.Last(), mesh, camDir);

                    PointInfo pInfo = _mainVM.DimensionManager.GetDimensionEntityType(mesh);
                    _points.Points.Add(proj);
                    _pointInfos.Add(pInfo);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Removes only the preview; index 0 is the picked-point geometry and must stay in place.
        /// </summary>
        private void ClearTempDimension()
        {
            if (this.Layer.Geometry.Count > 1)
            {
                this.Layer.Geometry.RemoveAt(1);
            }
        }

        /// <summary>
        /// The old preview is always removed first, so it disappears when the chain drops below two
        /// points. The direction comes from the stored string rather than the getter, so a selected
        /// dimension's own direction never affects a new chain.
        /// </summary>
        private void ConstructTempDimension()
        {
            ClearTempDimension();
            if (_points.Points.Count > 1)
            {
                XcChainDimension dim = null;
                eDimensionDirection dirEnum = (eDimensionDirection)Enum.Parse(typeof(eDimensionDirection), _selectedDimensionDirection);
                switch (dirEnum)
                {
                    case eDimensionDirection.X:
                        dim = DimensionBuilder.BuildAxis(_points.Points.ToList(), _pointInfos, XcVector3.UnitX, _mainVM.Scene.ActiveCamera);
                        break;
                    case eDimensionDirection.Y:
                        dim = DimensionBuilder.BuildAxis(_points.Points.ToList(), _pointInfos, XcVector3.UnitY, _mainVM.Scene.ActiveCamera);
                        break;
                    case eDimensionDirection.Z:
                        dim = DimensionBuilder.BuildAxis(_points.Points.ToList(), _pointInfos, XcVector3.UnitZ, _mainVM.Scene.ActiveCamera);
                        break;
                    case eDimensionDirection.FromEdge:
                        dim = DimensionBuilder.BuildAxis(_points.Points.ToList(), _pointInfos, _extensionDir, _mainVM.Scene.ActiveCamera);
                        break;
                    default:
                        dim = DimensionBuilder.BuildAligned(_points.Points.ToList(), _pointInfos, _mainVM.Scene.ActiveCamera);
                        break;
                }

                // When the builder returns fewer than two points, no preview is placed, so a later
                // empty-space click cannot create a dimension from it.
                if (dim.GetPointCount() > 1)
                {
                    dim.DrawColor = _mainVM.Settings.UserSettings.ErectionDrawDim;
                    this.Layer.Geometry.Add(dim);
                }
            }
        }

        /// <summary>
        /// Replaces the dimension's points with the picked lists and flags it for rebuild; it is
        /// skipped for a null dimension or fewer than two points. Direction and extension settings
        /// are not touched here.
        /// </summary>
        private void EditDimension(XcChainDimension dim)
        {
            if (_points.Points.Count < 2)
            {
                return;
            }

            if (dim == null)
            {
                return;
            }
            dim.Clear();
            for (int i = 0; i < _points.Points.Count; i++)
            {
                var pt = _points.Points[i];
                var info = _pointInfos[i];
                dim.AddPoint(pt, info);
            }
            dim.NeedsRebuild = true;
        }

        /// <summary>
        /// Clearing comes first, so a null dimension leaves both lists empty; PointInfos is indexed
        /// by each Points position and so must be at least as long.
        /// </summary>
        private void LoadPointsIntoCollection(XcChainDimension dim)
        {
            _points.Points.Clear();
            _pointInfos.Clear();
            if (dim == null) return;
            for (int i = 0; i < dim.Points.Count; i++)
            {
                var pt = dim.Points[i];
                var info = dim.PointInfos[i];
                _points.Points.Add(pt);
                _pointInfos.Add(info);
            }
        }

        /// <summary>
        /// Moves the preview from the jig layer into the main geometry layer and wraps it in a new
        /// tree entity; it is skipped when no preview exists at index 1.
        /// </summary>
        private void CreateDimension()
        {
            if (this.Layer.Geometry.Count < 2)
            {
                return;
            }
            XcChainDimension dim = this.Layer.Geometry[1] as XcChainDimension;
            ClearTempDimension();
            dim.Tag = $"Dimension: {dim}";

            dim.IsAutoGenerated = false;
            XcEntity newEnt = new XcEntity(_mainVM.ActiveDoc);
            newEnt.ImgSource = "Dimension_16x.png";
            newEnt.TreeName = "Dimension";
            newEnt.IsTreeNameReadOnly = false;
            newEnt.Geometry = dim;

            _mainVM.GetGeometryLayer().Geometry.Add(dim);

            newEnt.IsVisible = true;
            // The override takes precedence over the active tree; with neither, the geometry is
            // still drawn but no tree entity holds it.
            if (ParentEntityOverride != null)
            {
                ParentEntityOverride.AddMoveChild(newEnt);
            }
            else
            {
                XcTree tree = _mainVM.ActiveDoc.ActiveTree;
                if (tree != null)
                {
                    tree.Items.Add(newEnt);
                }
            }
            // Selecting the new dimension lets the window edit its text and style at once. Because
            // the jig is not in edit mode, the setter does not load its points, and the clears
            // below start a fresh chain.
            SelectedDimension = dim;
            _points.Points.Clear();
            _pointInfos.Clear();
            _mainVM.SetInfoMessage("Select start of dimension.");
        }

        /// <summary>
        /// Rebuilds the node layer from scratch for the entities the user can measure against;
        /// despite its name, hiddenEnts collects the entities whose nodes are built.
        /// </summary>
        private void SetNodeVisibility()
        {
            _mainVM.ViewManager.NodeLayer.Clear();
            List<XcEntity> items = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(true);
            List<XcEntity> hiddenEnts = new List<XcEntity>();
            foreach(XcEntity ent in items)
            {
                // Make a hidden PLAN/SECT visible for selection purposes.
                if (_mainVM.ActiveDoc.SelectedEntity?.EntityType == eStWpcEEntityType.StWpcEDrawingEnt && ent.EntityType == eStWpcEEntityType.STWPC_E_PLAN_SECT)
                {
                    // Only the first recorded visibility is kept, so repeated rebuilds don't
                    // overwrite the original value with the forced true.
                    if (!_visibilityMap.ContainsKey(ent))
                    {
                        _visibilityMap.Add(ent, ent.IsVisible);
                    }
                    ent.IsVisible = true;
                    hiddenEnts.Add(ent);
                }
                if (ent.IsVisible)
                {
                    hiddenEnts.Add(ent);
                }
            }

            // The user's measure options decide which kinds of nodes are generated; every returned
            // node set goes onto the node layer, where ProcessHitInfo's node branch can hit it.
            foreach (XcPoints points in SelectionNodeBuilder.CreateSelectionNodes(
                hiddenEnts,
                _mainVM.Settings.UserSettings.MeasureEmbeds,
                _mainVM.Settings.UserSettings.MeasureOrigins,
                _mainVM.Settings.UserSettings.MeasureMidpoints,
                _mainVM.Settings.UserSettings.MeasureApparentIntersections,
                _mainVM.Settings.UserSettings.MeasurePlatePoints,
                _mainVM.Settings.UserSettings.MeasureFaceCenters,
                _mainVM.Settings.UserSettings.MeasureConcrete,
                true))
            {
                _mainVM.ViewManager.NodeLayer.Geometry.Add(points);
            }

            // While the wall layout tool is active, its line nodes are offered as extra pick
            // targets.
            ErectionWallLayoutTool layoutTool = _mainVM.Tools[nameof(ErectionWallLayoutTool)] as ErectionWallLayoutTool;
            if (layoutTool.IsActive)
            {
                foreach (XcEntity ent in layoutTool.Lines.Keys)
                {
                    foreach (XcPoints item in layoutTool.GetSelectionNodes(ent, true))
                    {
                        _mainVM.ViewManager.NodeLayer.Geometry.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Axis tests accept either sign and run in X, Y, Z order: a direction of (0,0,-1) gives Z,
        /// and any direction off all three axes gives Aligned.
        /// </summary>
        private eDimensionDirection GetDimensionDirection(XcChainDimension dim)
        {
            if (GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, XcVector3.UnitX))
            {
                return eDimensionDirection.X;
            }
            else if (GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, XcVector3.UnitY))
            {
                return eDimensionDirection.Y;
            }
            else if (GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, XcVector3.UnitZ))
            {
                return eDimensionDirection.Z;
            }
            return eDimensionDirection.Aligned;
        }

        /// <summary>
        /// A new dimension is built from the existing points in the chosen direction, and its
        /// direction, extension and points are copied into the same object, so the tree entity and
        /// geometry layer keep their reference. If fewer than two points survive, a message is
        /// shown and the dimension is left unchanged.
        /// </summary>
        private void SetDimensionDirection(XcChainDimension dim, eDimensionDirection dirEnum)
        {
            XcChainDimension resDim = null;
            switch (dirEnum)
            {
                case eDimensionDirection.X:
                    resDim = DimensionBuilder.BuildAxis(dim.Points.ToList(), dim.PointInfos.ToList(), XcVector3.UnitX, _mainVM.Scene.ActiveCamera);
                    break;
                case eDimensionDirection.Y:
                    resDim = DimensionBuilder.BuildAxis(dim.Points.ToList(), dim.PointInfos.ToList(), XcVector3.UnitY, _mainVM.Scene.ActiveCamera);
                    break;
                case eDimensionDirection.Z:
                    resDim = DimensionBuilder.BuildAxis(dim.Points.ToList(), dim.PointInfos.ToList(), XcVector3.UnitZ, _mainVM.Scene.ActiveCamera);
                    break;
                case eDimensionDirection.FromEdge:
                    resDim = DimensionBuilder.BuildAxis(dim.Points.ToList(), dim.PointInfos.ToList(), _extensionDir, _mainVM.Scene.ActiveCamera);
                    break;
                default:
                    resDim = DimensionBuilder.BuildAligned(dim.Points.ToList(), dim.PointInfos.ToList(), _mainVM.Scene.ActiveCamera);
                    break;
            }
            if(resDim.Points.Count < 2)
            {
                _mainVM.DisplayMessage("Invalid direction");
                return;
            }
            dim.DimensionDirection = resDim.DimensionDirection;
            dim.ExtensionDirection = resDim.ExtensionDirection;
            dim.ExtensionLength = resDim.ExtensionLength;
            dim.Clear();
            dim.AddPoints(resDim.Points, resDim.PointInfos);
        }
    }
}
