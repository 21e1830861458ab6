/*
 * Places one section plane in the scene and lets the user drag it along its normal, optionally
 * snapping it to grid lines. The constructor styles the plane and creates the flip command.
 * OnStart makes the plane the scene's section plane, adds it to the geometry of GetLayer() and
 * subscribes to erection manager changes; OnClose removes that subscription. SelectedOption and
 * Flip both go through UpdatePlane, which picks an axis normal, negates it when flipped, and
 * recenters and resizes the plane to the active document's geometry extents. Dragging is spread
 * over OnDragStart, OnMouseMove and OnDragEnd, which share _isDraggingPlane and _dragOffset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class SectionTool : ToolBase
    {
        /// <summary>
        /// The single plane instance that is handed to the scene and the layer, so every method
        /// here reshapes or moves that same object.
        /// </summary>
        private XcPlane _plane = new XcPlane();
        float _maximum = 20;
        /// <summary>
        /// Compared against the literals "XY", "XZ" and "YZ"; any other value leaves the normal as
        /// it was and matches no snapping case.
        /// </summary>
        string selectedOption = "XY";
        /// <summary>
        /// Starts true, so the first UpdatePlane call yields a negated axis normal.
        /// </summary>
        bool _flip = true;
        private float _minimum;
        private bool _snap;
        private bool _persistent;
        private bool _isDraggingPlane;

        /// <summary>
        /// Set at drag start so that the gap between the pointer's projection and the origin is
        /// kept while dragging, instead of the plane jumping to the cursor.
        /// </summary>
        XcVector3 _dragOffset = XcVector3.Zero;

        public SectionTool(MainWindowViewModel mainVM) :
             base(mainVM, eLicenseTypes.SectionModeling, eDocType.eSectionModel, eTreeStyle.eSectionModel, "Section Plane", eCommandLocation.HorizontalToolbar, eCyteRelRequirements.NotApplicable)
        {
            FlipCommand = Command.CreateNew(FlipToggle, "Flip", "Section Plane", "SectionFlip_32x32.png", "Flip the visible side of the Section Plane.", eCommandLocation.HorizontalToolbar, eLicenseTypes.SectionModeling);

            if (OptionsBar == null)
                OptionsBar = new SectionViewOptionsBar(this);

            _plane.DrawColor = XcColor.LightGray;
            _plane.IsTransparent = true;
            _plane.OutlineColor = XcColor.Black;
            _plane.HasOutline = true;
        }

        protected override void OnMainVMPropertyChanged(string propertyName)
        {
            if (propertyName == nameof(MainWindowViewModel.ErectionManager))
            {
                // Moves the origin to (0, 0, MeasureCoordinate), replacing any position set by
                // UpdatePlane or by dragging.
                _plane.Origin = new XcVector3(0, 0, _mainVM.ErectionManager.MeasureCoordinate);
                _mainVM.Refresh();
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (_isDraggingPlane)
            {
                // Projecting the world point onto the line through the origin along the normal
                // means only pointer motion along the normal moves the plane.
                XcVector3 worldPoint = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);

                var point = GeomUtils.GetClosestToLine(_plane.Origin, _plane.Origin + _plane.Normal, worldPoint);

                // Example: if the origin was 2 units past the projected point when the drag began,
                // it stays 2 units past it now.
                _plane.Origin = point + _dragOffset;

                if (_snap)
                {
                    // Each candidate grid line is keyed to its distance from the new origin,
                    // measured against the line through its first and last points.
                    var grids = new Dictionary<XcGridLine, float>();

                    switch (selectedOption)
                    {
                        case "XY":
                            foreach (var line in _mainVM.GridManager.LowestGridYLines)
                                grids.Add(line, GeomUtils.GetDistanceToLine(line.Points[0], line.Points[line.Points.Count - 1], _plane.Origin));
                            break;
                        case "XZ":
                            foreach (var line in _mainVM.GridManager.LowestGridXLines)
                                grids.Add(line, GeomUtils.GetDistanceToLine(line.Points[0], line.Points[line.Points.Count - 1], _plane.Origin));
                            break;
                        case "YZ":
                            foreach (var grid in _mainVM.GridManager.IsoGrids)
                            {
                                if (grid.GridLines.Count > 0)
                                {
                                    // Only the first grid line of each iso grid is used, measured
                                    // through its first two points; NaN distances are left out of
                                    // the candidates.
                                    var dist = GeomUtils.GetDistanceToLine(grid.GridLines[0].Points[0], grid.GridLines[0].Points[1], _plane.Origin);
                                    if (!float.IsNaN(dist))
                                        grids.Add(grid.GridLines[0], dist);
                                }
                            }
                            break;
                    }

                    if (grids.Count > 0)
                    {
                        // OrderBy is stable, so when two lines are equally close, the one added
                        // first wins.
                        var closest = grids.OrderBy(x => x.Value).First().Key;

                        // Only one coordinate is replaced, taken from the closest line's first
                        // point: X for "XY", Y for "XZ", Z for "YZ".
                        switch (selectedOption)
                        {
                            case "XY":
                                _plane.Origin = new XcVector3(closest.Points[0].X, _plane.Origin.Y, _plane.Origin.Z);
                                break;

                            case "XZ":
                                _plane.Origin = new XcVector3(_plane.Origin.X, closest.Points[0].Y, _plane.Origin.Z);
                                break;

                            case "YZ":
                                _plane.Origin = new XcVector3(_plane.Origin.X, _plane.Origin.Y, closest.Points[0].Z);
                                break;

                        }
                    }
                }

                _mainVM.Refresh();
            }
        }

        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            if (changedButton == MouseButton.Left)
            {
                var ray = _mainVM.Scene.ActiveCamera.GetRay(x, y);

                // The drag starts only when the left-button press actually hits the plane;
                // otherwise the event has no effect.
                var hit = _plane.HitTest(x, y, ray, new TransformUtils(_mainVM));

                if (hit != null)
                {
                    _isDraggingPlane = true;

                    XcVector3 worldPoint = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);

                    var point = GeomUtils.GetClosestToLine(_plane.Origin, _plane.Origin + _plane.Normal, worldPoint);

                    _dragOffset = _plane.Origin - point;

                    // Panning is disabled and the mark-number layer hidden for the length of the
                    // drag; OnDragEnd restores both.
                    _mainVM.ViewManager.PanEnabled = false;
                    _mainVM.MarkNumbersManager.Layer.IsVisible = false;
                }
            }
        }

        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            if (changedButton == MouseButton.Left)
            {
                // Runs on any left-button release, even when no plane drag was started.
                _isDraggingPlane = false;
                _mainVM.ViewManager.PanEnabled = true;
                _mainVM.MarkNumbersManager.Layer.IsVisible = true;
            }
        }

        protected override void OnActiveDocChanged(XcDoc doc)
        {
            UpdatePlane();
        }

        protected override void OnStart()
        {
            _mainVM.Scene.SectionPlane = _plane;

            // Set each time the tool starts, before the plane is added to the layer.
            _plane.HasOffset = true;

            GetLayer().Geometry.Add(_plane);

            // Paired with the removal in OnClose; without it, MeasureCoordinate changes would keep
            // moving the plane after the tool closes.
            _mainVM.ErectionManager.PropertyChanged += ErectionManager_PropertyChanged;

            _mainVM.Refresh();
        }

        private void ErectionManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ErectionManager.MeasureCoordinate))
                return;

            _plane.Origin = new XcVector3(0, 0, _mainVM.ErectionManager.MeasureCoordinate);
            _mainVM.Refresh();
        }

        protected override void OnClose()
        {
            _mainVM.ErectionManager.PropertyChanged -= ErectionManager_PropertyChanged;

            // When persistent, the plane stays as the scene's section plane after closing;
            // otherwise it is cleared and the view is reset with ShowAll.
            if (!_persistent)
            {
                _mainVM.Scene.SectionPlane = null;
                _mainVM.ViewManager.ShowAll();
            }

            _mainVM.Refresh();
        }

        private void FlipToggle()
        {
            Flip = !Flip;
        }

        public Command FlipCommand { get; set; }

        public float Minimum
        {
            get => _minimum;
            set
            {
                _minimum = value;

                FirePropertyChanged(nameof(Minimum));
            }
        }

        /// <summary>
        /// Defaults to 20; the setter only stores the value and raises the change notification.
        /// </summary>
        public float Maximum
        {
            get => _maximum;
            set
            {
                _maximum = value;

                FirePropertyChanged(nameof(Maximum));
            }
        }

        /// <summary>
        /// Built from the enum names, and SelectedOption is matched as a string against those names
        /// in UpdatePlane and OnMouseMove.
        /// </summary>
        public string[] Options => Enum.GetNames(typeof(eSectionViewOption));

        public string SelectedOption
        {
            get => selectedOption;

            set
            {
                selectedOption = value;
                // UpdatePlane recenters the plane, so changing the option discards any dragged
                // position; the same holds for Flip.
                UpdatePlane();

                FirePropertyChanged(nameof(SelectedOption));
            }
        }

        public bool Flip
        {
            get => _flip;
            set
            {
                _flip = value;
                UpdatePlane();

                FirePropertyChanged(nameof(Flip));
            }
        }

        public bool Snap
        {
            get => _snap;
            set
            {
                _snap = value;
                // Turning snapping on or off also shows or hides the grid the snapping uses.
                _mainVM.GridManager.ShowGrid = value;
                FirePropertyChanged(nameof(Snap));
            }
        }

        public bool Persistent
        {
            get => _persistent;
            set
            {
                _persistent = value;

                FirePropertyChanged(nameof(Persistent));
            }
        }

        void UpdatePlane()
        {
            // Example: "XZ" with _flip true gives UnitY, then negated to point along negative Y.
            switch (selectedOption)
            {
                case "YZ":
                    _plane.Normal = XcVector3.UnitX;
                    break;

                case "XZ":
                    _plane.Normal = XcVector3.UnitY;
                    break;

                case "XY":
                    _plane.Normal = XcVector3.UnitZ;
                    break;
            }

            if (_flip)
                _plane.Normal *= -1;

            // Size and origin change only when a document is active and its geometry layer reports
            // non-null extents; otherwise only the normal is updated.
            if (_mainVM.ActiveDoc != null)
            {
                var extents = _mainVM.GetGeometryLayer().GetExtents();
                if (extents != null)
                {
                    // The plane is sized to the extents' distance and centered on them, so it
                    // spans the whole model.
                    _plane.Size = extents.GetDistance();
                    _plane.Origin = extents.GetCenterPoint();
                }
            }

            _mainVM.Refresh();
        }

        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
