/*
 * Two interactive jigs share this code. LineJig projects each mouse move onto a drawing plane,
 * draws a preview segment and node there, and on each click either commits the previewed point or
 * refuses it, ending once the shape closes or enough points exist. MapViewJig renders a top-down
 * orthographic image of the active document, shows it in a pinnable MapView window, and maps the
 * camera and selected-entity positions into that image's pixel space. A double click in the window
 * maps pixels back to world coordinates to move the camera. OpenMap must run first, because it
 * records the world bounds that every later conversion reads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Database;
using NLog;
using DravoVia.UI;
using System;
using System.Windows;

namespace DravoVia
{
    /// <summary>
    /// A jig for drawing lines. Supports continuous mode, snapping, and other customizations.
    /// </summary>
    public class LineJig : JigBase
    {
        /// <summary>
        /// Latest cursor position on the drawing plane (or the start node when a click closes the
        /// shape); OnMouseMove writes it and OnMouseClick commits it to Points.
        /// </summary>
        private XcVector3 _snapPos;
        /// <summary>
        /// Preview segment built by the most recent OnMouseMove; a click moves it into _cachedLines
        /// and tests it for self-intersection.
        /// </summary>
        private XcLine _prevFinishedLine;
        /// <summary>
        /// Start node drawn by OnMouseMove; it is set only while StartNode is true, and
        /// OnMouseClick hit-tests against it to detect a closed shape.
        /// </summary>
        private XcPoint _startPoint;
        /// <summary>
        /// Committed vertices in click order; Points[0] anchors the start node and, outside
        /// continuous mode, every preview segment.
        /// </summary>
        public List<XcVector3> Points { get; } = new List<XcVector3>();

        private XcPlane _drawingPlane;
        public XcPlane DrawingPlane { get => _drawingPlane; set => _drawingPlane = value; }

        private bool _startNode;
        public bool StartNode { get => _startNode; set => _startNode = value; }

        private bool _endnode;
        public bool EndNode { get => _endnode; set => _endnode = value; }

        private bool _dashedLine;
        public bool DashedLine { get => _dashedLine; set => _dashedLine = value; }

        private float _lineWidthMultiplier = 1;
        public float LineWidthMultiplier { get => _lineWidthMultiplier; set => _lineWidthMultiplier = value; }

        private float _nodeRadius = 4;
        public float NodeRadius { get => _nodeRadius; set => _nodeRadius = value; }

        private XcColor _lineColor = XcColor.Black;
        public XcColor LineColor { get => _lineColor; set => _lineColor = value; }

        private XcColor _nodeColor = XcColor.Black;
        public XcColor NodeColor { get => _nodeColor; set => _nodeColor = value; }

        private bool _alwaysOnTop;
        public bool AlwaysOnTop { get => _alwaysOnTop; set => _alwaysOnTop = value; }

        private bool _drawAllPoints;
        public bool DrawAllPoints { get => _drawAllPoints; set => _drawAllPoints = value; }

        private bool _snapToStartingNode;
        public bool SnapToStartNode { get => _snapToStartingNode; set => _snapToStartingNode = value; }

        private bool _endShapeClosed = false;
        public bool EndWhenShapeClosed { get => _endShapeClosed; set => _endShapeClosed = value; }

        private bool _lineCannotIntersectSelf = false;
        public bool LineCannotIntersectSelf { get => _lineCannotIntersectSelf; set => _lineCannotIntersectSelf = value; }

        /// <summary>
        /// Segments committed by earlier clicks, redrawn on every move in continuous mode; cleared
        /// at jig start.
        /// </summary>
        private List<XcLine> _cachedLines = new List<XcLine>();

        public LineJig(MainWindowViewModel mainVM) : base(mainVM)
        {
            // Start and end handlers toggle cursor, selection and hit testing around the jig's
            // lifetime, and reset the cached segments at start.
            OnJigStart += LineJig_OnJigStart;
            OnJigEnd += LineJig_OnJigEnd;
        }

        /// <inheritdoc/>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Without a plane there is no position to commit, so clicks are ignored.
            if (DrawingPlane == null)
                return;

            bool collidedWithStart = false;
            // Detects closed shape and ends drawing
            if (SnapToStartNode && _startPoint != null && Points.Count > 1)
            {
                // The start node is tested only once at least two points exist, so the very first
                // segment cannot close on itself.
                XcRay r = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                if (_startPoint.HitTest(x, y, r, new TransformUtils(_mainVM)) != null)
                {
                    // Snapping to the exact start position makes the closing vertex coincide with
                    // Points[0] instead of the raw cursor point.
                    _snapPos = _startPoint.Position;
                    collidedWithStart = true;

                    if (EndWhenShapeClosed)
                    {
                        // Forces the End() branch below even in continuous mode.
                        SuppressContinuous = true;
                    }
                }
            }

            // Despite the name, true here means the click is accepted; it becomes false only when
            // the new segment crosses an earlier one.
            bool isLineIntersectingWithSelf = true;
            // Skipped when closing on the start node, because the closing segment necessarily
            // touches the first segment's endpoint.
            if (LineCannotIntersectSelf && _cachedLines.Count >= 2 && !collidedWithStart)
            {
                // The last cached segment is excluded since it shares an endpoint with the new
                // one; with three cached segments, only indices 0 and 1 are tested, and the loop
                // stops at the first crossing.
                for (int i = 0; i < _cachedLines.Count - 1 && isLineIntersectingWithSelf != false; i++)
                {
                    if (GeomUtils.LineLineIntersection2d(_cachedLines[i], _prevFinishedLine).HasValue)
                    {
                        isLineIntersectingWithSelf = false;
                    }
                }
            }

            // A rejected click adds neither the point nor the segment, so the user must pick
            // another position.
            if (isLineIntersectingWithSelf)
            {
                Points.Add(_snapPos);

                if (_prevFinishedLine != null)
                {
                    _cachedLines.Add(_prevFinishedLine);
                }
            }

            // Outside continuous mode the second accepted point ends the jig; a single point never
            // ends it, whatever the flags.
            if (!Continuous || SuppressContinuous)
            {
                if (Points.Count > 1)
                    End();
            }
        }

        /// <inheritdoc/>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (DrawingPlane == null)
                return;
            // The whole preview is rebuilt from scratch on each move, so nothing from the previous
            // frame survives.
            Layer.Clear();
            XcRay r = _mainVM.Scene.ActiveCamera.GetRay(x, y);

            XcVector3[] corners = DrawingPlane.GetCornerPoints();

            float t = 0;
            // Intersects the cursor ray with the plane through three of its corners; t receives
            // the distance along the ray used on the next line.
            GeomUtils.isect_ray_plane_v3(r.Origin, r.Direction, corners[0], corners[1], corners[2], ref t, false);

            _snapPos = r.Origin + r.Direction * t;

            var keyboard = Keyboard.IsKeyDown(Key.LeftShift)
                || Keyboard.IsKeyDown(Key.RightShift);
            // Holding either Shift key passes the raw plane point and the last vertex through
            // LaserUtils.GetSnapToPoint; with no vertices yet, no snapping happens.
            if (keyboard)
            {
                if (Points.Any())
                {
                    _snapPos = LaserUtils.GetSnapToPoint(_snapPos, DrawingPlane.Normal, Points.Last());
                }
            }

            if (StartNode)
            {
                XcPoint p = new XcPoint();
                p.ScreenRadius = NodeRadius;
                // Before the first click the node follows the cursor; afterwards it stays pinned
                // to the first vertex.
                if (Points.Count < 1)
                {
                    p.Position = _snapPos;
                }
                else
                {
                    p.Position = Points[0];
                }
                p.DrawColor = NodeColor;
                Layer.Geometry.Add(p);
                _startPoint = p;
            }

            if (Points.Count > 0)
            {
                XcLine l = new XcLine();
                l.DrawColor = LineColor;
                l.EndPoint = _snapPos;
                l.LineWidthMultiplier = LineWidthMultiplier;
                l.IsDashed = DashedLine;
                // Continuous mode chains from the last vertex and redraws committed segments;
                // otherwise every preview fans out from the first vertex.
                if (Continuous)
                {
                    l.StartPoint = Points.Last();

                    foreach (XcLine line in _cachedLines)
                    {
                        Layer.Geometry.Add(line);
                    }
                }
                else
                {
                    l.StartPoint = Points[0];
                }
                Layer.Geometry.Add(l);
                _prevFinishedLine = l;
            }

            _mainVM.Refresh();
        }

        private void LineJig_OnJigStart(object sender, System.EventArgs e)
        {
            _cachedLines.Clear();
            _prevFinishedLine = null;

            _mainVM.SetCursor(System.Windows.Input.Cursors.Cross);
            _mainVM.ViewManager.SelectionEnabled = false;

            // In continuous mode Points is kept across restarts, so the line can carry on from
            // earlier vertices.
            if (!Continuous)
            {
                Points.Clear();
            }
            // Hit testing and selection are switched off so clicks reach the jig rather than scene
            // objects; OnJigEnd switches them back on.
            _mainVM.ViewManager.SuppressHitTesting = true;

            if (AlwaysOnTop)
            {
                // With depth testing off and the largest possible Order, the preview is not hidden
                // behind scene geometry.
                Layer.IsDepthBufferEnabled = false;
                Layer.Order = int.MaxValue;
            }
        }

        private void LineJig_OnJigEnd(object sender, System.EventArgs e)
        {
            _mainVM.SetCursor(System.Windows.Input.Cursors.Arrow);
            _mainVM.ViewManager.SuppressHitTesting = false;
            _mainVM.ViewManager.SelectionEnabled = true;
        }
    }

    /// <summary>
    /// A jig which allows the location of the current doc's camera to be configured from a <see cref="MapView"/> window.
    /// </summary>
    public class MapViewJig : JigBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The map window currently shown; OpenMap replaces it, and its event handlers are bound
        /// only while it is the current window.
        /// </summary>
        PinnableWindow win;
        /// <summary>
        /// Default window height; End resets WindowH to it, and MapScale divides by it.
        /// </summary>
        int _viewH = 250;
        int _winWidth = 250;
        float _entH;
        float _entW;
        float _camH = 128;
        float _camW = 128;
        string _camZ = "";
        /// <summary>
        /// World-space map bounds recorded in OpenMap: _minX and _minY come from the top-left
        /// screen corner, _top and _bottom hold the X and Y of the bottom-right corner.
        /// </summary>
        float _minX;
        float _minY;
        float _top = 1;
        float _bottom = 1;

        /// <summary>
        /// Follows the camera's projection in UpdateMap and gates double-click navigation in
        /// SetView.
        /// </summary>
        Visibility _arrowVis = Visibility.Collapsed;
        XcVector3 entCenter = XcVector3.Zero;

        public bool PinToTopRight { get; set; } = false;

        System.Windows.Controls.Image _mapImage;
        public System.Windows.Controls.Image MapImage
        {
            get
            {
                return _mapImage;
            }
            set
            {
                _mapImage = value;
                FirePropertyChanged(nameof(MapImage));
            }
        }

        public Command OpenMapCommand { get; set; }
        public Command CloseMapCommand { get; set; }

        public MapViewJig(MainWindowViewModel mainVM)
            : base(mainVM)
        {
            // Both commands are exposed for binding from the map view.
            OpenMapCommand = Command.CreateNew(OpenMap, nameof(OpenMap));
            CloseMapCommand = Command.CreateNew(End, nameof(End));
        }

        public void RefreshMainVM()
        {
            _mainVM.Refresh();
        }

        public override void Start()
        {
            // The sub-watermark is emptied while OpenMap renders the map image and base.Start
            // runs, then put back.
            string temp = _mainVM.Scene.SubWatermarkText;
            _mainVM.Scene.SubWatermarkText = string.Empty;

            OpenMap();
            base.Start();
            _mainVM.Scene.SubWatermarkText = temp;
        }

        public override void End()
        {
            // Setting WindowH also raises notifications and calls UpdateMap before the window is
            // closed.
            WindowH = _viewH;
            base.End();
            win?.Close();
        }

        private void BindMapViewEvents()
        {
            // With no window there is nothing to bind; OpenMap calls this only after creating the
            // window.
            if (win == null)
                return;
            win.Closing += Win_Closing;
            win.Closed += Win_Closed;
            win.MouseDoubleClick += Win_DoubleClick;
            win.SizeChanged += Win_SizeChanged;
        }

        private void UnbindMapViewEvents()
        {
            if (win == null)
                return;
            win.Closing -= Win_Closing;
            win.Closed -= Win_Closed;
            win.MouseDoubleClick -= Win_DoubleClick;
            win.SizeChanged -= Win_SizeChanged;
        }

        /// <inheritdoc/>
        public override void OnMouseWheel(int x, int y, int delta)
        {
            UpdateMap();
        }

        /// <inheritdoc/>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            UpdateMap();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // Only a change of the active document itself triggers recomputing the marker and map.
            if (propertyName == nameof(_mainVM.ActiveDoc))
            {
                if (_mainVM.ActiveDoc == null)
                    return;

                CalculateSelectedEntityCenter();
                UpdateMap();
            }
        }

        private void CalculateSelectedEntityCenter()
        {
            XcDoc d = _mainVM.ActiveDoc;
            if (d == null)
            {
                return;
            }
            XcEntity e = d.SelectedEntity;

            if (e == null)
            {
                return;
            }

            // Scenario entities carry no single model, so the extents of their children's models
            // are combined; if the entity has no model at all, entCenter keeps its previous value.
            if (e.ImgSource == GlobalDataConsts.SCENARIO_STRING)
            {
                XcExtents extents = new XcExtents();
                foreach (XcEntity x in e.Children)
                {
                    if (x?.Geometry is XcModel xModel)
                    {
                        extents.AddExtents(xModel.GetExtents(true));
                    }
                }

                entCenter = extents.GetCenterPoint();
            }
            else
            {
                if (e?.Geometry is XcModel eModel)
                {
                    entCenter = eModel.GetExtents(true).GetCenterPoint();
                }
            }

            // Update Entity Marker
            EntH = (int)GeomUtils.FloatConvertToRange(entCenter.Y, _minY, _bottom, 0f, (float)MapH);
            // Maps the world centre into map pixels using the bounds from OpenMap; the int cast
            // truncates, and the 8-pixel shift turns 100 into 92, matching the offset used for the
            // camera marker.
            EntW = (int)GeomUtils.FloatConvertToRange(entCenter.X, _minX, _top, 0f, (float)MapW);
            EntH -= 8;
            EntW -= 8;
        }

        /// <summary>
        /// Performs an orthographic top-down screenshot of the current active scene and displays it on a new <see cref="MapView"/> form instance.
        /// </summary>
        public void OpenMap()
        {
            if (Application.Current == null)
            {
                return;
            }

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            // Clears hover highlighting before the screenshot is taken.
            _mainVM.ViewManager.ClearMouseOverLayer();

            // save screen dimensions & camera position
            int pixelW = _mainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
            int pixelH = _mainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
            // Each setting captured here is changed for the screenshot and restored after
            // rendering.
            bool foundationsState = _mainVM.ViewManager.ShowFoundations;
            XcMatrix oldmatrix = _mainVM.Scene.ActiveCamera.Transform;
            bool isPerspective = _mainVM.Scene.ActiveCamera.IsPerspective;
            bool gridState = _mainVM.GridManager.ShowGrid;
            // Set map screenshot properties
            _mainVM.StateManager.SaveVisibilities();
            _mainVM.GridManager.ShowGrid = false;
            _mainVM.ViewManager.ShowFoundations = true;
            _mainVM.ActiveDoc.DeselectAll();
            _mainVM.Scene.ActiveCamera.IsPerspective = false;

            // In scene documents other than help documents, only level and concrete entities stay
            // visible in the map image; SaveVisibilities above lets them be restored.
            if (doc.GetDocType() == eDocType.Scene && doc.GetApplcationType() != eDocApplication.HelpDoc)
            {
                foreach (XcEntity x in doc.ActiveTree.GetFlatTreeItems(true))
                {
                    if (x.ImgSource == GlobalDataConsts.LEVEL_STRING || XcUtils.IsConcreteEntity(x))
                    {
                        x.IsVisible = true;
                    }
                    else
                    {
                        x.IsVisible = false;
                    }
                }
            }
            // Get min&max for camera1, using unit scaled
            _mainVM.ViewManager.ViewTop();
            XcVector3 k1 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(0, 0, 0);
            XcVector3 k2 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(pixelW, pixelH, 0);
            _minX = k1.X;
            _minY = k1.Y;
            _top = k2.X;
            _bottom = k2.Y;
            // Screenshot resulting scene camera view, display as image
            _mainVM.ShowNorth = false;
            ScreenshotUtils.SetupUtility(_mainVM, true);
            // The render is four times the map width in height, with width scaled by the viewport
            // aspect; with MapW 225 and a 1920×1080 viewport, ImageW is 900, prop is about 1.778,
            // and the bitmap is 1600×900.
            int ImageW = MapW * 4;
            float prop = (float)pixelW / pixelH;
            System.Drawing.Bitmap prod = ScreenshotUtils.RenderView((int)Math.Round(ImageW * prop), ImageW, _mainVM);

            // Chroma Key
            for (int x = 0; x < prod.Width; x++)
            {
                for (int y = 0; y < prod.Height; y++)
                {
                    System.Drawing.Color pix = prod.GetPixel(x, y);
                    // Near-white pixels (all channels 250 or above) become fully transparent, so
                    // the background disappears from the map image.
                    if (pix.R >= 250 && pix.G >= 250 && pix.B >= 250)
                    {
                        prod.SetPixel(x, y, System.Drawing.Color.FromArgb(0, 125, 125, 125));
                    }
                }
            }

            // Assigned to the field directly, so no MapImage change notification is raised; the
            // MapView created below is handed this jig.
            _mapImage = ImageToWPFImage(prod);

            _mainVM.ShowNorth = true;

            // restore screen dimensions & visibilities
            _mainVM.StateManager.RestoreVisibilites();
            _mainVM.ViewManager.ShowFoundations = foundationsState;
            _mainVM.Scene.ActiveCamera.IsPerspective = isPerspective;
            _mainVM.GridManager.ShowGrid = gridState;
            // Restoring the saved transform returns the camera from the top view to where the user
            // had it.
            _mainVM.Scene.ActiveCamera.Transform = oldmatrix;

            // Detaching first keeps the old window's Closed event from calling End when it is
            // replaced.
            UnbindMapViewEvents();

            win?.Close();
            MapView mapView = new MapView(this);
            win = new PinnableWindow(mapView);
            win.Owner = Application.Current.MainWindow;
            win.Show();

            BindMapViewEvents();

            // restore screen dimensions & visibilities
            ScreenshotUtils.TeardownUtility(_mainVM);
        }

        /// <summary>
        /// Moves the camera to the double-clicked position
        /// when the <see cref="MapView"/> window is active.
        /// </summary>
        private void Win_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (win == null)
            {
                return;
            }

            // The Y position is shifted by 25, the same amount MapH subtracts from WindowH.
            SetView(e.GetPosition(win).X, e.GetPosition(win).Y - 25);
        }

        private void Win_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Removes all four handlers from the window that is closing, including the Closed
            // handler.
            UnbindMapViewEvents();
        }

        private void Win_Closed(object sender, System.EventArgs e)
        {
            End();
        }

        private void Win_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Tracks the new window height; the setter refreshes the map at the new size.
            WindowH = (int)Math.Round(e.NewSize.Height);
        }

        /// <summary>
        /// Sets the UI elements displaying this <see cref="MapViewJig"/> objects data to the current values.
        /// </summary>
        public void UpdateMap()
        {
            if (_mainVM.ActiveDoc == null)
            {
                return;
            }

            XcVector3 camPos = _mainVM.Scene.ActiveCamera.GetPosition();
            // The camera position is mapped into map pixels the same way as the entity marker,
            // then shifted by 8.
            CamH = (int)GeomUtils.FloatConvertToRange(camPos.Y, _minY, _bottom, 0f, (float)MapH);
            CamW = (int)GeomUtils.FloatConvertToRange(camPos.X, _minX, _top, 0f, (float)MapW);
            CamH -= 8;
            CamW -= 8;
            float z = camPos.Z;
            CamZ = UnitConverter.Convert(z, _mainVM.Settings.UserSettings.SelectedMeasurementUnits, _mainVM.ActiveDoc.MeasurementRounding) ?? "";

            // Clamps the shifted value to -8..MapH-8 (or MapW-8), i.e. the unshifted position to
            // 0..MapH; with MapH 225 the range is -8..217.
            CamH = Math.Max(-8, CamH);
            CamW = Math.Max(-8, CamW);
            CamH = Math.Min(MapH - 8, CamH);
            CamW = Math.Min(MapW - 8, CamW);

            // The arrow is shown only for a perspective camera; the orthographic case hides it.
            if (_mainVM.Scene.ActiveCamera.IsPerspective && _arrowVis == Visibility.Collapsed)
            {
                _arrowVis = Visibility.Visible;
            }
            else if (!_mainVM.Scene.ActiveCamera.IsPerspective && _arrowVis == Visibility.Visible)
            {
                _arrowVis = Visibility.Collapsed;
            }

            // These notifications make the bound view re-read properties that are computed on
            // demand.
            FirePropertyChanged("CamAngle");
            FirePropertyChanged(nameof(ArrowVisibility));
            FirePropertyChanged(nameof(MapW));
            FirePropertyChanged("CamOverwrittenPosition");
            FirePropertyChanged(nameof(CrosshairVisibility));
        }

        /// <inheritdoc/>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            UpdateMap();
        }

        public double MapScale
        {
            get
            {
                // Ratio of current to default height; a 500-pixel window gives 2.
                return (float)WindowH / _viewH;
            }
        }

        public System.Windows.Controls.Image ImageToWPFImage(System.Drawing.Image image)
        {
            System.Windows.Controls.Image displayImage = new System.Windows.Controls.Image();
            // Copies the bitmap into a GDI handle and wraps it as a WPF bitmap source for display.
            System.Windows.Media.ImageSource figure = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(new System.Drawing.Bitmap(image).GetHbitmap(), System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            displayImage.Source = figure;
            // Stretch.Fill forces the image to MapW×MapH, so a 1600×900 render is squeezed into
            // the map's square.
            displayImage.Width = MapW;
            displayImage.Height = MapH;
            displayImage.Stretch = System.Windows.Media.Stretch.Fill;
            return displayImage;
        }

        public float CamH
        {
            get
            {
                return _camH;
            }
            set
            {
                _camH = value;
                FirePropertyChanged(nameof(CamH));
            }
        }
        public float CamW
        {
            get
            {
                return _camW;
            }
            set
            {
                _camW = value;
                FirePropertyChanged(nameof(CamW));
            }
        }

        public float EntH
        {
            get
            {
                return _entH;
            }
            set
            {
                _entH = value;
                FirePropertyChanged(nameof(EntH));
            }
        }
        public float EntW
        {
            get
            {
                return _entW;
            }
            set
            {
                _entW = value;
                FirePropertyChanged(nameof(EntW));
            }
        }

        public string CamZ
        {
            get
            {
                return _camZ;
            }
            set
            {
                _camZ = value;
                if (win != null)
                {
                    // The window header mirrors the formatted camera height.
                    win.Header = "Cam Height: " + _camZ;
                }
                FirePropertyChanged(nameof(CamZ));
            }
        }
        public float CamAngle
        {
            get
            {
                XcVector3 direction = _mainVM.Scene.ActiveCamera.GetViewDirection();
                // Only the horizontal part of the view direction is used, measured against +Y.
                XcVector3 direction2D = new XcVector3(direction.X, direction.Y, 0);
                direction2D = direction2D.Normalized();

                XcVector3 dirRow0 = XcVector3.UnitY;
                float zLength = direction2D.X;
                float angle = XcVector3.CalculateAngle(direction2D, dirRow0);
                angle = GeomUtils.RadToDeg(angle);
                // A NaN angle, for example from a direction with no horizontal part, is reported
                // as 0.
                if (float.IsNaN(angle))
                    return 0;

                // The sign comes from the X component: direction (1,0,…) gives 90, and (-1,0,…)
                // gives -90.
                if (zLength < 0)
                    return -angle;

                return angle;
            }
        }

        public Visibility ArrowVisibility
        {
            get
            {
                return _arrowVis;
            }
        }

        /// <summary>
        /// The window height is stored in _winWidth; WindowW and MapH both derive from it by
        /// subtracting 25.
        /// </summary>
        public int WindowH
        {
            get
            {
                return _winWidth;
            }
            set
            {
                _winWidth = value;
                FirePropertyChanged(nameof(ArrowVisibility));
                FirePropertyChanged(nameof(WindowW));
                FirePropertyChanged("CamAngle");
                FirePropertyChanged("CamOverwrittenPosition");
                UpdateMap();
            }
        }
        public int WindowW
        {
            get
            {
                // A window height of 250 yields width 225, so MapW and MapH are both 225.
                return _winWidth - 25;
            }
        }
        public int MapH
        {
            get
            {
                return WindowH - 25;
            }
        }
        public int MapW
        {
            get
            {
                return WindowW;
            }
        }

        public Visibility CrosshairVisibility
        {
            get
            {
                XcDoc doc = _mainVM.ActiveDoc;

                // The crosshair is shown only when a document with a selected entity exists.
                if (doc == null) return Visibility.Collapsed;

                if (doc.SelectedEntity == null) return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        private void SetView(double x, double y)
        {
            // Navigation works only while the arrow is visible, i.e. in perspective view.
            if (_arrowVis != Visibility.Visible)
            {
                return;
            }

            XcVector3 camPos = _mainVM.Scene.ActiveCamera.GetPosition();
            // Converts window pixels back to world X and Y over the bounds from OpenMap; the int
            // casts truncate to whole world units.
            float newTranslationX = (int)GeomUtils.FloatConvertToRange((float)x, 0, (float)MapH, _minX, _top);
            float newTranslationZ = (int)GeomUtils.FloatConvertToRange((float)y, 0, (float)MapW, _minY, _bottom);

            // The camera height is kept, so only the horizontal offset from the current position
            // is applied.
            XcVector3 translation = new XcVector3(newTranslationX, newTranslationZ, camPos.Z) - camPos;
            // The offset is transformed by the camera transform before being appended as a
            // translation to it.
            translation = XcVector3.TransformVector(translation, _mainVM.Scene.ActiveCamera.Transform);

            _mainVM.Scene.ActiveCamera.Transform *= XcMatrix.CreateTranslation(translation);

            UpdateMap();
            _mainVM.Refresh();
        }
    }
}
