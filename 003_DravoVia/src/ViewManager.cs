using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Names of the view events (ViewEventArgs.Event) that tools listen for beside the view names.
    /// </summary>
    public static class ViewEvent
    {
        public const string UpdateVisibilities = "UpdateVisibilities";
        public const string ResetTree = "ResetTree";
    }

    /// <summary>
    /// The view of the scene: navigation with the mouse over the graphics control (rotate with the left button,
    /// pan with the middle or right button, zoom with the wheel), picking and selecting what is under the mouse,
    /// the standard views, the show/hide toggles of the document's kinds of items and the layers tools draw
    /// their helpers on.
    /// </summary>
    public class ViewManager : ManagerBase
    {
        public enum CameraRotationModes
        {
            Orbit,
            FirstPerson
        }

        private const float RotationPerPixel = 0.01f;
        private const float ZoomPerWheelStep = 1.1f;

        private readonly TransformUtils _transformUtils;
        private HitInfo _mouseOverHit;
        private bool _archenemyViewActive;

        public event EventHandler<ViewEventArgs> ViewEventFired;
        public event EventHandler RotationFinished;

        public ViewManager(MainWindowViewModel mainVM) : base(mainVM)
        {
            _transformUtils = new TransformUtils(mainVM);

            NodeLayer = new XcLayer { HitTestEnabled = false };
            MouseOverLayer = new XcLayer { HitTestEnabled = false, IsDepthBufferEnabled = false };
            AxisSphereLayer = new XcLayer { HitTestEnabled = false, IsVisible = false };
            AxisSphereLayer.Geometry.Add(new XcAxisSphere());
            _mainVM.Scene.AddLayer(nameof(NodeLayer), NodeLayer);
            _mainVM.Scene.AddLayer(nameof(MouseOverLayer), MouseOverLayer);
            _mainVM.Scene.AddLayer(nameof(AxisSphereLayer), AxisSphereLayer);

            ShowObjsCommand = Command.CreateNew(() => ShowObjs = !ShowObjs, "Show Objects");
            ShowImagesCommand = Command.CreateNew(() => ShowImages = !ShowImages, "Show Images");
            ShowFoundationsCommand = Command.CreateNew(() => ShowFoundations = !ShowFoundations, "Show Foundations");
            ShowSurfaceInfosCommand = Command.CreateNew(() => ShowSurfaceInfos = !ShowSurfaceInfos, "Show Surface Infos");
            ShowMarkEndsCommand = Command.CreateNew(() => ShowMarkEnds = !ShowMarkEnds, "Show Mark Ends");
            ShowMarkEndCommand = Command.CreateNew(() => ShowMarkEnd = !ShowMarkEnd, "Show Mark End");
            ShowBasePlaneCommand = Command.CreateNew(() => ShowBasePlane = !ShowBasePlane, "Show Base Plane");
            ShowToSelItemCommand = Command.CreateNew(() => ShowToSelectedItem = !ShowToSelectedItem, "Show To Selected Item");
            ShowUnschedPiecesCommand = Command.CreateNew(() => ShowUnscheduledPieces = !ShowUnscheduledPieces, "Show Unscheduled Pieces");
            ShowJointsCommand = Command.CreateNew(() => ShowJoints = !ShowJoints, "Show Joints");
            ShowAreasCommand = Command.CreateNew(() => ShowAreas = !ShowAreas, "Show Areas");
            ShowReferencedDocumentsCommand = Command.CreateNew(() => ShowReferencedDocuments = !ShowReferencedDocuments, "Show Referenced Documents");
        }

        #region layers and lists

        /// <summary>
        /// Layer tools draw their node (grip) points on.
        /// </summary>
        public XcLayer NodeLayer { get; }

        /// <summary>
        /// Layer that shows what the mouse is over.
        /// </summary>
        public XcLayer MouseOverLayer { get; }

        /// <summary>
        /// Layer of the sphere that marks the center of rotation.
        /// </summary>
        public XcLayer AxisSphereLayer { get; }

        public ObservableCollection<ObjTypeItem> ObjectTypes { get; } = new ObservableCollection<ObjTypeItem>();

        public ObservableCollection<ProductCodeItem> ProductCodes { get; } = new ObservableCollection<ProductCodeItem>();

        /// <summary>
        /// Lists the document's object types (DocTranslator.GetObjectType), each with its entities, for showing and
        /// hiding them by type.
        /// </summary>
        public void BuildObjTypes(XcDoc doc)
        {
            ObjectTypes.Clear();
            if (doc?.GetTree(eTreeStyle.Full) == null)
                return;

            foreach (var group in doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true)
                .Where(e => e.Geometry != null && !string.IsNullOrEmpty(e.ObjectType)).GroupBy(e => e.ObjectType).OrderBy(g => g.Key))
            {
                var item = new ObjTypeItem(_mainVM) { ObjectType = group.Key, ImgSource = group.First().ImgSource };
                foreach (XcEntity entity in group)
                    item.Entities.Add(entity);
                ObjectTypes.Add(item);
            }
        }

        /// <summary>
        /// Colours the surface infos of a step (its "SurfaceInfo.ico" items) by the surface info settings of their
        /// names.
        /// </summary>
        public void SetSurfaceInfoColor(XcEntity step)
        {
            if (step == null)
                return;

            foreach (XcEntity item in step.Children.Where(c => c.ImgSource == "SurfaceInfo.ico" && c.Geometry != null))
            {
                foreach (var info in _mainVM.Settings.SurfaceInfoSettings.SurfaceInfos.Where(i => i.Name == item.TreeName))
                    item.Geometry.DrawColor = info.Color;
            }
        }

        /// <summary>
        /// Lists the product codes of the document's concrete pieces (their "Product Code" property), each with its
        /// pieces, for showing and hiding them by code.
        /// </summary>
        public void BuildProductCodes(XcDoc doc)
        {
            ProductCodes.Clear();
            if (doc?.GetTree(eTreeStyle.Full) == null)
                return;

            foreach (var group in doc.GetTree(eTreeStyle.Full).GetFlatTreeItems(true).Where(XcUtils.IsConcreteEntity)
                .Select(e => (Entity: e, Code: e.Properties.FirstOrDefault(p => p.PropertySetName == "AssemblyNumber" && p.Name == "Product Code")?.Value))
                .Where(e => !string.IsNullOrEmpty(e.Code)).GroupBy(e => XcUtils.RemoveSingleQuotes(e.Code)).OrderBy(g => g.Key))
            {
                var item = new ProductCodeItem { Code = group.Key, ImgSource = Constants.IMG_PRODUCT_CODE };
                foreach (var piece in group)
                    item.Entities.Add(piece.Entity);
                ProductCodes.Add(item);
            }
        }

        #endregion

        #region state

        /// <summary>
        /// What is under the mouse (the nearest hit of the geometry layer), null over nothing.
        /// </summary>
        public HitInfo MouseOverHit
        {
            get => _mouseOverHit;
            set
            {
                _mouseOverHit = value;
                FirePropertyChanged(nameof(MouseOverHit));
            }
        }

        public bool SelectionEnabled { get; set; } = true;
        public bool DeselectionEnabled { get; set; } = true;
        public bool PanEnabled { get; set; } = true;
        public bool ManipulationEnabled { get; set; } = true;
        public bool CriticalNotesEnabled { get; set; } = true;
        public bool SuppressShowHideTreeItems { get; set; }
        public bool SuppressHitTesting { get; set; }
        public bool ViewsZoomToObject { get; set; }
        public bool HideLoadListPieces { get; set; }
        private bool _useLevelOfDetailOverride;
        /// <summary>
        /// While set, the scene is drawn at LevelOfDetailOverride; cleared, at full detail again.
        /// </summary>
        public bool UseLevelOfDetailOverride
        {
            get => _useLevelOfDetailOverride;
            set
            {
                _useLevelOfDetailOverride = value;
                _mainVM.Scene.LevelOfDetail = value ? LevelOfDetailOverride : eLevelOfDetail.Full;
            }
        }
        public eLevelOfDetail LevelOfDetailOverride { get; set; } = eLevelOfDetail.Full;
        public CameraRotationModes CameraRotationMode { get; set; } = CameraRotationModes.Orbit;
        public eShadingMode ShadingMode { get; private set; } = eShadingMode.ShadedWithEdges;

        public bool IsRotating { get; private set; }
        public bool IsPanning { get; private set; }
        public bool IsDragging { get; private set; }

        public bool ArchenemyViewActive
        {
            get => _archenemyViewActive;
            set
            {
                _archenemyViewActive = value;
                FirePropertyChanged(nameof(ArchenemyViewActive));
            }
        }

        #endregion

        #region show toggles

        private readonly Dictionary<string, bool> _toggles = new Dictionary<string, bool>();

        private bool GetToggle(string name, bool defaultValue = true)
        {
            return _toggles.TryGetValue(name, out bool value) ? value : defaultValue;
        }

        private void SetToggle(string name, bool value)
        {
            _toggles[name] = value;
            FirePropertyChanged(name);
            ShowHideTreeItems();
        }

        public bool ShowObjs { get => GetToggle(nameof(ShowObjs)); set => SetToggle(nameof(ShowObjs), value); }
        public bool ShowImages { get => GetToggle(nameof(ShowImages)); set => SetToggle(nameof(ShowImages), value); }
        public bool ShowFoundations { get => GetToggle(nameof(ShowFoundations)); set => SetToggle(nameof(ShowFoundations), value); }
        public bool ShowSurfaceInfos { get => GetToggle(nameof(ShowSurfaceInfos)); set => SetToggle(nameof(ShowSurfaceInfos), value); }
        public bool ShowMarkEnds { get => GetToggle(nameof(ShowMarkEnds)); set => SetToggle(nameof(ShowMarkEnds), value); }
        public bool ShowMarkEnd { get => GetToggle(nameof(ShowMarkEnd)); set => SetToggle(nameof(ShowMarkEnd), value); }
        public bool ShowToSelectedItem { get => GetToggle(nameof(ShowToSelectedItem), false); set => SetToggle(nameof(ShowToSelectedItem), value); }
        public bool ShowUnscheduledPieces { get => GetToggle(nameof(ShowUnscheduledPieces)); set => SetToggle(nameof(ShowUnscheduledPieces), value); }
        public bool ShowJoints { get => GetToggle(nameof(ShowJoints)); set => SetToggle(nameof(ShowJoints), value); }
        public bool ShowAreas { get => GetToggle(nameof(ShowAreas)); set => SetToggle(nameof(ShowAreas), value); }
        public bool ShowReferencedDocuments { get => GetToggle(nameof(ShowReferencedDocuments)); set => SetToggle(nameof(ShowReferencedDocuments), value); }

        public bool ShowBasePlane
        {
            get => _mainVM.Scene.ShowBasePlane;
            set
            {
                _mainVM.Scene.ShowBasePlane = value;
                FirePropertyChanged(nameof(ShowBasePlane));
                _mainVM.Refresh();
            }
        }

        public Command ShowObjsCommand { get; }
        public Command ShowImagesCommand { get; }
        public Command ShowFoundationsCommand { get; }
        public Command ShowSurfaceInfosCommand { get; }
        public Command ShowMarkEndsCommand { get; }
        public Command ShowMarkEndCommand { get; }
        public Command ShowBasePlaneCommand { get; }
        public Command ShowToSelItemCommand { get; }
        public Command ShowUnschedPiecesCommand { get; }
        public Command ShowJointsCommand { get; }
        public Command ShowAreasCommand { get; }
        public Command ShowReferencedDocumentsCommand { get; }

        #endregion

        #region showing and hiding tree items

        /// <summary>
        /// Gives the geometry of the items of the active tree (or of one item and its children) the visibility of
        /// their items, then tells the view's listeners (ViewEvent.UpdateVisibilities).
        /// </summary>
        public void ShowHideTreeItems(XcEntity root = null)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (SuppressShowHideTreeItems || doc?.ActiveTree == null)
                return;

            IEnumerable<XcEntity> entities = root == null ? doc.ActiveTree.GetFlatTreeItems(true) : root.GetAllChildren().Prepend(root);
            foreach (XcEntity entity in entities)
            {
                if (entity.Geometry != null)
                    entity.Geometry.IsVisible = entity.IsVisible;
            }
            ViewEventFired?.Invoke(this, new ViewEventArgs(ViewEvent.UpdateVisibilities));
            _mainVM.Refresh();
        }

        public void ShowAll()
        {
            SetAllVisible(true);
        }

        public void HideAll()
        {
            SetAllVisible(false);
        }

        private void SetAllVisible(bool visible)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc?.ActiveTree == null)
                return;

            foreach (XcEntity entity in doc.ActiveTree.GetFlatTreeItems(true))
                entity.IsVisible = visible;
            ShowHideTreeItems();
        }

        /// <summary>
        /// Shows or hides a surface info with the surface info toggle.
        /// </summary>
        public void SetSurfaceInfoVisibility(XcEntity surfaceInfo)
        {
            if (surfaceInfo?.Geometry != null)
                surfaceInfo.Geometry.IsVisible = ShowSurfaceInfos && surfaceInfo.IsVisible;
        }

        /// <summary>
        /// The top item of the tree branch that holds the entity (its zone).
        /// </summary>
        public XcEntity GetZoneParent(XcEntity entity)
        {
            while (entity?.Parent != null)
                entity = entity.Parent;
            return entity;
        }

        public void ShowNodeLayer()
        {
            NodeLayer.IsVisible = true;
            _mainVM.Refresh();
        }

        public void HideNodeLayer()
        {
            NodeLayer.IsVisible = false;
            _mainVM.Refresh();
        }

        public void ClearMouseOverLayer()
        {
            MouseOverLayer.Clear();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Tells the bound menus that the toggles may have changed.
        /// </summary>
        public void UpdateContextMenu()
        {
            foreach (string name in _toggles.Keys.ToList())
                FirePropertyChanged(name);
        }

        public void SetShadingMode(eShadingMode mode, bool saveToSettings)
        {
            ShadingMode = mode;
            foreach (XcModel model in _mainVM.GetGeometryLayer().Geometry.OfType<XcModel>())
                model.ShadingMode = mode;
            if (saveToSettings)
                _mainVM.Settings.UserSettings.ShadingMode = mode;
            FirePropertyChanged(nameof(ShadingMode));
            _mainVM.Refresh();
        }

        /// <summary>
        /// Turns the texts that are not billboards or locked to read from the camera.
        /// </summary>
        public void SetTextOrientation()
        {
            XcCamera camera = _mainVM.Scene.ActiveCamera;
            XcVector3 right = camera.GetViewRightDirection();
            XcVector3 down = -camera.GetViewUpDirection();
            foreach (XcLayer layer in _mainVM.Scene.GetLayers().Values)
            {
                foreach (XcText3d text in layer.Geometry.OfType<XcText3d>().Where(t => !t.IsBillboard && !t.IsLocked))
                {
                    text.DirectionRight = right;
                    text.DirectionDown = down;
                    text.NeedsRebuild = true;
                }
            }
            _mainVM.Refresh();
        }

        public void ShowViewsWindow(bool pinned)
        {
            var window = new ViewsWindow { Owner = System.Windows.Application.Current.MainWindow, DataContext = _mainVM };
            _mainVM.IsViewWindowPinned = pinned;
            window.Show();
        }

        #endregion

        #region views

        public void ZoomToFit()
        {
            _mainVM.Scene.ActiveCamera.ZoomToFit(_mainVM.Scene.GetVisibleExtents());
            _mainVM.Refresh();
        }

        /// <summary>
        /// Zooms to the extents, the camera first turned to the rotation when one is given. The extents fill the
        /// scale factor's share of the view (a margin around them below 1). The view is set at once: whether to hide
        /// the source and the steps of an animated zoom are taken and not used.
        /// </summary>
        public void ZoomToFit(XcExtents extents, XcQuaternion? rotation = null, bool hideSource = false, float scaleFactor = 1f, int steps = 1)
        {
            if (extents == null)
                return;

            if (rotation.HasValue)
                _mainVM.Scene.ActiveCamera.Transform = GeomUtils.quat_to_mat3(rotation.Value) * XcMatrix.CreateTranslation(_mainVM.Scene.ActiveCamera.Transform.ExtractTranslation());

            XcExtents fit = extents.Clone();
            if (scaleFactor > 0f && scaleFactor != 1f)
            {
                XcVector3 margin = (fit.GetMaxPoint() - fit.GetMinPoint()) * ((1f / scaleFactor - 1f) / 2f);
                fit.AddPoint(extents.GetMaxPoint() + margin);
                fit.AddPoint(extents.GetMinPoint() - margin);
            }
            _mainVM.Scene.ActiveCamera.ZoomToFit(fit);
            SetTextOrientation();
            _mainVM.Refresh();
        }

        /// <summary>
        /// Zooms to the entity's geometry with a margin (a share of its size on each side), selecting it first
        /// when asked.
        /// </summary>
        public void ZoomToObject(XcEntity entity, bool select, float margin)
        {
            if (entity?.Geometry == null)
                return;

            if (select)
                _mainVM.ActiveDoc?.SelectEntity(entity, false);

            XcExtents extents = entity.Geometry.GetExtents(true).Clone();
            XcVector3 size = extents.GetMaxPoint() - extents.GetMinPoint();
            extents.AddPoint(extents.GetMaxPoint() + size * margin);
            extents.AddPoint(extents.GetMinPoint() - size * margin);
            _mainVM.Scene.ActiveCamera.ZoomToFit(extents);
            _mainVM.Refresh();
        }

        public void ViewTop() => SetView(-XcVector3.UnitZ, XcVector3.UnitY, "Top");
        public void ViewBottom() => SetView(XcVector3.UnitZ, -XcVector3.UnitY, "Bottom");
        public void ViewFront() => SetView(XcVector3.UnitY, XcVector3.UnitZ, "Front");
        public void ViewBack() => SetView(-XcVector3.UnitY, XcVector3.UnitZ, "Back");
        public void ViewLeft() => SetView(XcVector3.UnitX, XcVector3.UnitZ, "Left");
        public void ViewRight() => SetView(-XcVector3.UnitX, XcVector3.UnitZ, "Right");
        public void ViewIsometric() => SetView(IsometricDirection(XcVector3.UnitX, XcVector3.UnitY, XcVector3.UnitZ), XcVector3.UnitZ, "Isometric");

        private void SetView(XcVector3 lookDirection, XcVector3 up, string name)
        {
            _mainVM.Scene.ActiveCamera.LookAt(lookDirection.Normalized(), up, true);
            ZoomToFit();
            SetTextOrientation();
            ViewEventFired?.Invoke(this, new ViewEventArgs(name));
        }

        private static XcVector3 IsometricDirection(XcVector3 right, XcVector3 direction, XcVector3 up)
        {
            return (right + direction - up).Normalized();
        }

        /// <summary>
        /// Looks at a face along its normal and zooms to the extents. The view is set at once: the time and
        /// steps of an animated turn are taken and not used.
        /// </summary>
        public void RotateToNormal(XcVector3 normal, XcVector3 up, XcExtents extents, float time, int steps = 1)
        {
            _mainVM.Scene.ActiveCamera.LookAt((-normal).Normalized(), up, true);
            _mainVM.Scene.ActiveCamera.ZoomToFit(extents);
            SetTextOrientation();
            ViewEventFired?.Invoke(this, new ViewEventArgs("Normal"));
            RotationFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// An isometric view of the entity: from its right, front and top as given (the world axes by default).
        /// </summary>
        public void RotateIsometric(XcEntity entity, XcExtents extents, XcVector3? right = null, XcVector3? direction = null, XcVector3? up = null)
        {
            XcVector3 upDirection = up ?? XcVector3.UnitZ;
            XcVector3 lookDirection = IsometricDirection(right ?? XcVector3.UnitX, direction ?? XcVector3.UnitY, upDirection);
            _mainVM.Scene.ActiveCamera.LookAt(lookDirection, upDirection, true);
            _mainVM.Scene.ActiveCamera.ZoomToFit(extents ?? entity?.Geometry?.GetExtents(true));
            SetTextOrientation();
            RotationFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Turns the camera about the center of the visible scene, the angles (radians) scaled by the factor.
        /// </summary>
        public void RotateCamera(float angleX, float angleZ, float factor)
        {
            XcExtents extents = _mainVM.Scene.GetVisibleExtents();
            _mainVM.Scene.ActiveCamera.AddRotation(angleX * factor, 0f, angleZ * factor, extents.GetCenterPoint());
            _mainVM.Refresh();
        }

        #endregion

        #region picking and mouse navigation

        /// <summary>
        /// Finds what is under the mouse and shows it on the mouse over layer.
        /// </summary>
        public void MouseOverHighlight(int x, int y)
        {
            MouseOverLayer.Clear();
            MouseOverHit = SuppressHitTesting ? null : HitTest(x, y);
            if (MouseOverHit?.Geometry != null)
            {
                XcExtents extents = MouseOverHit.Geometry.GetExtents(true);
                if (extents != null)
                    MouseOverLayer.Geometry.Add(extents.CreateMesh());
            }
            _mainVM.Refresh();
        }

        private HitInfo HitTest(int x, int y)
        {
            XcLayer layer = _mainVM.GetGeometryLayer();
            List<HitInfo> hits = layer.HitTest(x, y, _transformUtils, _mainVM.Scene.ActiveCamera.IsPerspective, true);
            if (hits == null || hits.Count == 0)
                return null;
            hits.Sort();
            return hits[0];
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            XcCamera camera = _mainVM.Scene.ActiveCamera;
            if (ManipulationEnabled && left == MouseButtonState.Pressed)
            {
                IsRotating = true;
                AxisSphereLayer.IsVisible = true;
                XcVector3 center = CameraRotationMode == CameraRotationModes.FirstPerson ? camera.GetPosition() : _mainVM.Scene.GetVisibleExtents().GetCenterPoint();
                camera.AddRotation(-delta.Y * RotationPerPixel, 0f, -delta.X * RotationPerPixel, center);
                SetTextOrientation();
                return;
            }
            if (PanEnabled && (middle == MouseButtonState.Pressed || right == MouseButtonState.Pressed))
            {
                IsPanning = true;
                float meters = _transformUtils.PixelsToMeters(1f);
                camera.Move(camera.GetViewRightDirection() * (-delta.X * meters) + camera.GetViewUpDirection() * (delta.Y * meters));
                _mainVM.Refresh();
                return;
            }

            MouseOverHighlight(x, y);
        }

        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            IsDragging = true;
        }

        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            bool rotated = IsRotating;
            IsDragging = false;
            IsRotating = false;
            IsPanning = false;
            AxisSphereLayer.IsVisible = false;
            _mainVM.Refresh();
            if (rotated)
                RotationFinished?.Invoke(this, EventArgs.Empty);
        }

        public override void OnMouseWheel(int x, int y, int delta)
        {
            if (!ManipulationEnabled)
                return;

            XcCamera camera = _mainVM.Scene.ActiveCamera;
            camera.OrthoZoom = delta > 0 ? camera.OrthoZoom / ZoomPerWheelStep : camera.OrthoZoom * ZoomPerWheelStep;
            SetTextOrientation();
        }

        /// <summary>
        /// A left click selects the item under the mouse (appended with Ctrl) or, over nothing, deselects all.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null || changedButton != MouseButton.Left)
                return;

            HitInfo hit = SuppressHitTesting ? null : HitTest(x, y);
            XcEntity entity = hit?.Geometry != null ? doc.GetEntity(hit.Geometry) : null;
            if (entity != null && SelectionEnabled)
            {
                doc.SelectEntity(entity, Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
                if (CriticalNotesEnabled)
                    _mainVM.ShowCriticalNotes();
            }
            else if (entity == null && DeselectionEnabled)
            {
                doc.DeselectAll();
            }
            _mainVM.Refresh();
        }

        #endregion
    }
}
