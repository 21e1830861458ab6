/*
 * Presents a WPF calibration view in which the user places a crosshair cursor inside a square
 * laser coordinate space of -29127..29127 on reticleCanvas, and picks numbered calibration targets
 * drawn on targetCanvas. Mouse clicks, drags, touch double-taps and the arrow buttons each turn a
 * canvas pixel into laser units with PixelsToLaser, store them in tool.CursorX/CursorY, and
 * DrawReticle maps them back with LaserToPixels. Both conversions read shared layout state: the
 * long and short canvas sides, the square's offset (displayArea..signalArea), flipX/flipY and
 * isCanvasSquare, which calibWindow_Loaded and calibWindow_SizeChanged refresh. calibWindow_Loaded
 * must create the grid dots before DrawGridLines can place them. The tool's PropertyChanged events
 * drive the redraws of laser points, targets and marker colours, while pan, zoom and the 90°
 * rotation act on the XAML transforms.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Input;
using DravoVia.Geometry;
using System.ComponentModel;
using System.Linq;
using Color = System.Windows.Media.Color;

namespace DravoVia
{
    public partial class CalibrationWindow : Window
    {
        /// <summary>
        /// Shared model that holds the cursor, the selected calibration and the target dictionary;
        /// the constructor subscribes to its PropertyChanged so that changes made elsewhere redraw
        /// this window.
        /// </summary>
        CalibrationTool tool;
        /// <summary>
        /// Pixel centre of the crosshair, written by DrawReticle and read by
        /// MapCanvas_ManipulationStarted to tell whether a touch landed on the marker (within 25
        /// px).
        /// </summary>
        System.Windows.Point markCenter;
        /// <summary>
        /// Vertical and horizontal strokes of the crosshair; they are reused on every redraw, not
        /// recreated.
        /// </summary>
        Line cursorLine1 = new Line();
        Line cursorLine2 = new Line();
        /// <summary>
        /// True when reticleCanvas is at least as wide as it is tall; when false, every conversion
        /// and layout step swaps the roles of X and Y.
        /// </summary>
        bool isCanvasSquare = true;
        List<Line> verticalGridLines = new List<Line>();
        List<Line> horizontalGridLines = new List<Line>();
        /// <summary>
        /// Grid dots created once in calibWindow_Loaded; DrawGridLines repositions them by index,
        /// visiting positions in the same loop order in which they were created.
        /// </summary>
        List<Rectangle> pixels = new List<Rectangle>();
        /// <summary>
        /// Squares drawn for captured laser points; DrawLaserPoints takes them off the canvas
        /// before drawing the current set.
        /// </summary>
        List<Rectangle> laserPoints = new List<Rectangle>();
        SolidColorBrush gray = new(Color.FromScRgb(1f, .3f, .3f, .3f));
        SolidColorBrush darkGray = new(Color.FromScRgb(1, .4f, .4f, .4f));
        SolidColorBrush lightGray = new(Color.FromScRgb(1, .85f, .85f, .85f));
        SolidColorBrush darkBlue = new(Color.FromScRgb(1, 0f, .2f, .75f));
        SolidColorBrush lightBlue = new(Color.FromScRgb(1, .7f, .78f, 1f));
        SolidColorBrush green = new(Color.FromScRgb(1, .3412f, .749f, .2666f));
        SolidColorBrush lightGreen = new(Color.FromScRgb(1, .6471f, .8666f, .6078f));
        SolidColorBrush transparent = new(Color.FromScRgb(0, 1, 1, 1));
        /// <summary>
        /// Long and short side of reticleCanvas, whichever orientation it has; displayHeight stays
        /// 0 until layout has run, and DrawReticle checks for that.
        /// </summary>
        double displayWidth;
        double displayHeight;
        /// <summary>
        /// Offset of the square drawing area along the long side, (long - short) / 2; signalArea is
        /// the far edge. Example: a 1000x600 canvas gives displayArea 200 and signalArea 800.
        /// </summary>
        double displayArea;
        double signalArea;
        /// <summary>
        /// Long and short side of targetCanvas, swapped in the same way as the display sides.
        /// </summary>
        double signalWidth;
        double signalHeight;
        /// <summary>
        /// Mirror the laser-to-pixel mapping on each axis by swapping the min and max bounds in
        /// both conversion methods.
        /// </summary>
        bool flipX;
        bool flipY;
        /// <summary>
        /// True while the view is rotated 90°; panning deltas and arrow-button moves then swap
        /// axes.
        /// </summary>
        bool isScreenFlipped;
        /// <summary>
        /// Set when a press starts on a laser point square, so that left-button drags do not move
        /// the crosshair until that square sees the button released.
        /// </summary>
        bool isMapTouch;
        /// <summary>
        /// Set when a touch gesture starts on the crosshair; single-finger manipulation is then
        /// cancelled rather than used to pan.
        /// </summary>
        bool isMarkerTouch;
        /// <summary>
        /// Last pointer position for middle-button and one-finger panning; it is overwritten after
        /// every step, so each step moves the view only by the change since the previous event.
        /// </summary>
        System.Windows.Point dragStartPt;
        /// <summary>
        /// True until a two-finger gesture fixes its zoom centre; while it is false, one-finger
        /// panning is skipped. ManipulationCompleted sets it back to true.
        /// </summary>
        bool isTouchFlipping = true;
        /// <summary>
        /// Four lines drawn along the edges of the square drawing area; calibWindow_Loaded adds
        /// them to the canvas and DrawGridLines positions them.
        /// </summary>
        Line outOfBoundsVertical = new Line();
        Line outOfBoundsHorizontal = new Line();
        Line outOfBoundsVertical2 = new Line();
        Line outOfBoundsHorizontal2 = new Line();

        /// <summary>
        /// Time and device id of the last touch release, used to detect a second tap from the same
        /// device within 500 ms.
        /// </summary>
        DateTime lastTouch = DateTime.Now;
        int lastTouchId;

        /// <summary>
        /// The cursor strokes are bright green and 2 px thick.
        /// </summary>
        public CalibrationWindow(CalibrationTool tool)
        {
            InitializeComponent();
            this.tool = tool;
            cursorLine1.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 1, 0));
            cursorLine1.StrokeThickness = 2;
            cursorLine2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 1, 0));
            cursorLine2.StrokeThickness = 2;
            tool.PropertyChanged += CalibTool_RefreshCalibRect;
        }

        /// <summary>
        /// A left click moves the crosshair to the click point; a right click centres it on
        /// reticleCanvas. The click point is read relative to the sender, while the centre uses
        /// reticleCanvas's own size.
        /// </summary>
        private void Outer_MouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                System.Windows.Point mousePt = e.GetPosition(sender as IInputElement);
                UpdateReticlePositionValue(mousePt);
                DrawReticle();
            } else if (e.ChangedButton == MouseButton.Right)
            {
                UpdateReticlePositionValue(new System.Windows.Point(reticleCanvas.ActualWidth / 2, reticleCanvas.ActualHeight / 2));
                DrawReticle();
            }
        }

        /// <summary>
        /// Dragging with the left button keeps moving the crosshair, unless the press began on a
        /// laser point square.
        /// </summary>
        private void Outer_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (isMapTouch)
                {
                    return;
                }
                System.Windows.Point mousePt = e.GetPosition(sender as IInputElement);
                UpdateReticlePositionValue(mousePt);
                DrawReticle();
            }
        }

        /// <summary>
        /// Starts a middle-button pan; capturing the mouse keeps the moves arriving while the
        /// pointer is outside Outer.
        /// </summary>
        private void Outer_MiddleButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                dragStartPt = e.MouseDevice.GetPosition(Outer);
                Outer.CaptureMouse();
            }
        }

        private void Outer_MiddleButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Middle)
            {
                Outer.ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// Pans by the change since the last event. deltaMove is start - end, so subtracting it
        /// makes the view follow the pointer: a 10 px drag to the right gives deltaMove.X = -10 and
        /// adds 10 to translateTransform.X. When rotated, the screen axes map crosswise onto the
        /// translate axes.
        /// </summary>
        private void Outer_MiddleMove(object sender, MouseEventArgs e)
        {
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                if (!Outer.IsMouseCaptured) return;
                System.Windows.Point dragEndPt = e.MouseDevice.GetPosition(Outer);

                XcVector3 end = new XcVector3((float)dragEndPt.X, (float)dragEndPt.Y, 0);
                XcVector3 start = new XcVector3((float)dragStartPt.X, (float)dragStartPt.Y, 0);
                XcVector3 deltaMove = start - end;

                if (isScreenFlipped)
                {
                    translateTransform.X -= deltaMove.Y;
                    translateTransform.Y += deltaMove.X;
                }
                else
                {
                    translateTransform.X -= deltaMove.X;
                    translateTransform.Y -= deltaMove.Y;
                }

                dragStartPt = dragEndPt;
            }
        }

        private void Outer_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A zoom-in notch is ignored once the scale is exactly 7; ZoomInZoomOut clamps to 7
            // itself in any case.
            if(e.Delta > 0 && scaleTransform.ScaleX == 7) { return; }
            ZoomInZoomOut(e.Delta);
        }

        /// <summary>
        /// Snaps the crosshair to the centre of a clicked laser point square; the squares are 10x10
        /// and placed at point - 5, so adding 5 recovers the point. Marking the event handled keeps
        /// ordinary bubbling handlers from repositioning the crosshair again.
        /// </summary>
        private void Pixel_MouseDown(object sender, MouseButtonEventArgs e)
        {            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Rectangle r = sender as Rectangle;
                UpdateReticlePositionValue(new System.Windows.Point(Canvas.GetLeft(r) + 5, Canvas.GetTop(r) + 5));
                DrawReticle();
                isMapTouch = true;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Only this square's own mouse-up clears the drag block set on press.
        /// </summary>
        private void Pixel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Released)
            {
                isMapTouch = false;
            }
        }

        /// <summary>
        /// The touch circle is named "Target{i}circle"; removing "circle" gives the dictionary key.
        /// Substring(6) of "Target12" is "12", which selects CalibrationPoints[11]. Each coordinate
        /// is scaled by 0.03937008 (1/25.4) and shown with three decimals.
        /// </summary>
        private void Target_Click(object sender, MouseButtonEventArgs e)
        {
            string ts = ((sender as Ellipse).Name);
            ts = ts.Replace("circle", "");
            CalibrationTargetContainer item = tool.CalibrationTargetElements[ts];
            tool.SelectedTarget = item;
            int pointIndex = int.Parse((tool.SelectedTarget.Circle.Name).Substring(6));
            double tempX = tool.SelectedCalibration.CalibrationPoints[pointIndex - 1].X * .03937008;
            double tempY = tool.SelectedCalibration.CalibrationPoints[pointIndex - 1].Y * .03937008;
            double tempZ = tool.SelectedCalibration.CalibrationPoints[pointIndex - 1].Z * .03937008;
            tool.StatusMessage = $"{item.Circle.Name} selected: ({tempX.ToString("F3")}, {tempY.ToString("F3")}, {tempZ.ToString("F3")})";
            UpdateMarkerColors(sender);
        }

        /// <summary>
        /// Converts the gesture origin from Outer to reticleCanvas coordinates through screen
        /// space, so that it can be compared with markCenter. Within 25 px the touch counts as
        /// grabbing the marker; otherwise the raw origin becomes the pan start.
        /// </summary>
        private void MapCanvas_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {
            System.Windows.Point o = e.ManipulationOrigin;
            o = reticleCanvas.PointFromScreen(Outer.PointToScreen(o));
            if ((markCenter - o).Length < 25)
            {
                isMarkerTouch = true;
            }
            else
            {
                isMarkerTouch = false;
                dragStartPt = e.ManipulationOrigin;
            }
        }

        /// <summary>
        /// Re-arms the next two-finger gesture to pick its own zoom centre and allows one-finger
        /// panning again.
        /// </summary>
        private void MapCanvas_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            isTouchFlipping = true;
        }

        private void MapCanvas_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            // One finger pans, unless the gesture started on the marker. Cancelling a WPF
            // manipulation lets the touch be promoted to mouse events, so the mouse handlers move
            // the marker instead.
            if (e.Manipulators.Count() < 2)
            {
                if (isMarkerTouch)
                {                    
                    e.Cancel();
                    return;
                }

                if (isTouchFlipping)
                {
                    XcVector3 end = new XcVector3((float)e.ManipulationOrigin.X, (float)e.ManipulationOrigin.Y, 0);
                    XcVector3 start = new XcVector3((float)dragStartPt.X, (float)dragStartPt.Y, 0);
                    XcVector3 deltaMove = start - end;
                    if (isScreenFlipped)
                    {
                        translateTransform.X -= deltaMove.Y;
                        translateTransform.Y += deltaMove.X;
                    }
                    else
                    {
                        translateTransform.X -= deltaMove.X;
                        translateTransform.Y -= deltaMove.Y;
                    }

                    dragStartPt = e.ManipulationOrigin;
                }
            }
            // Two or more fingers zoom. The first delta of the gesture pins the zoom centre at its
            // origin in reticleCanvas coordinates, and clearing isTouchFlipping also stops
            // one-finger panning until the gesture completes.
            if (e.Manipulators.Count() >= 2)
            {
                if (isTouchFlipping)
                {
                    System.Windows.Point o = e.ManipulationOrigin;
                    o = reticleCanvas.PointFromScreen(Outer.PointToScreen(o));
                    scaleTransform.CenterX = o.X;
                    scaleTransform.CenterY = o.Y;
                    isTouchFlipping = false;
                }

                scaleTransform.ScaleX *= e.DeltaManipulation.Scale.X;
                scaleTransform.ScaleY *= e.DeltaManipulation.Scale.Y;

                // Clamps each scale's magnitude to 7 while keeping its sign. Example: 6.5 * 1.2 =
                // 7.8 becomes 7.
                if (scaleTransform.ScaleX < 0 && scaleTransform.ScaleX < -7)
                {
                    scaleTransform.ScaleX = -7;
                }
                else if (scaleTransform.ScaleX > 0 && scaleTransform.ScaleX > 7)
                {
                    scaleTransform.ScaleX = 7;
                }
                if (scaleTransform.ScaleY < 0 && scaleTransform.ScaleY < -7)
                {
                    scaleTransform.ScaleY = -7;
                }
                else if (scaleTransform.ScaleY > 0 && scaleTransform.ScaleY > 7)
                {
                    scaleTransform.ScaleY = 7;
                }

                // Clamps each scale's magnitude to at least 1. Example: 1.05 * 0.9 = 0.945 becomes
                // 1, so a pinch never zooms out past the unscaled view.
                if (scaleTransform.ScaleX < 0 && scaleTransform.ScaleX > -1)
                {
                    scaleTransform.ScaleX = -1;
                }
                else if (scaleTransform.ScaleX > 0 && scaleTransform.ScaleX < 1)
                {
                    scaleTransform.ScaleX = 1;
                }
                if (scaleTransform.ScaleY < 0 && scaleTransform.ScaleY > -1)
                {
                    scaleTransform.ScaleY = -1;
                }
                else if (scaleTransform.ScaleY > 0 && scaleTransform.ScaleY < 1)
                {
                    scaleTransform.ScaleY = 1;
                }
            }
        }

        /// <summary>
        /// Acts only as a double tap: a second touch-down within 500 ms of the last release, from
        /// the same touch device id, moves the crosshair to the touch point.
        /// </summary>
        private void TargetTouch_TouchDown(object sender, TouchEventArgs e)
        {
            if ((DateTime.Now - lastTouch).TotalMilliseconds > 500 || e.TouchDevice.Id != lastTouchId)
            {
                return;
            }

            System.Windows.Point point = e.GetTouchPoint(reticleCanvas).Position;
            UpdateReticlePositionValue(point);
            DrawReticle();

        }

        private void TargetTouch_TouchUp(object sender, TouchEventArgs e)
        {
            lastTouch = DateTime.Now;
            lastTouchId = e.TouchDevice.Id;
        }

        /// <summary>
        /// Lays out the dot grid, the square's border and the axis arrows for the current size and
        /// flips. It does nothing until calibWindow_Loaded has created the dots. The dots are
        /// reused by index, which requires these loops to produce no more positions than creation
        /// did.
        /// </summary>
        public void DrawGridLines()
        {
            if (pixels.Count == 0) { return; }

            // Example: a 1000x600 canvas gives displayArea 200, signalArea 800 and a 30 px step.
            displayArea = (displayWidth - displayHeight) / 2;

            signalArea = displayArea + displayHeight;

            double pixelSize = displayHeight / 20;

            int gridLineCount = 0;

            // With that example, columns run 200, 230 … 770 and rows run 0 … 570; the first column
            // and row are skipped, leaving 19 x 19 = 361 dots. On a portrait canvas, left and top
            // are swapped.
            for (double i = displayArea; i < displayArea + displayHeight - 1; i += pixelSize) {
                if(i == displayArea) { continue; } 
                for (double j = 0; j < displayHeight - 1; j += pixelSize) {
                    if( j == 0) { //Don't add pixels to line 0 as it gets covered by the max scene border
                        continue; 
                    }
                    Rectangle p = pixels[gridLineCount];
                    if (isCanvasSquare)
                    {
                        Canvas.SetLeft(p, i);
                        Canvas.SetTop(p, j);
                    }
                    else
                    {
                        Canvas.SetLeft(p, j);
                        Canvas.SetTop(p, i);
                    }
                    gridLineCount++;
                }
            }

            // Border of the square drawing area: two lines across the long axis at displayArea and
            // signalArea, and two along it at 0 and the short side. The portrait branch transposes
            // the same coordinates.
            if (isCanvasSquare)
            {
                outOfBoundsVertical.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsVertical.StrokeThickness = 2;
                outOfBoundsVertical.X1 = outOfBoundsVertical.X2 = displayArea;
                outOfBoundsVertical.Y1 = 0;
                outOfBoundsVertical.Y2 = displayHeight;
                outOfBoundsVertical2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsVertical2.StrokeThickness = 2;
                outOfBoundsVertical2.X1 = outOfBoundsVertical2.X2 = signalArea;
                outOfBoundsVertical2.Y1 = 0;
                outOfBoundsVertical2.Y2 = displayHeight;

                outOfBoundsHorizontal2.Y1 = displayHeight;
                outOfBoundsHorizontal2.Y2 = displayHeight;
                outOfBoundsHorizontal2.X1 = displayArea;
                outOfBoundsHorizontal2.X2 = signalArea;
                outOfBoundsHorizontal2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsHorizontal2.StrokeThickness = 2;
                outOfBoundsHorizontal.Y1 = 0;
                outOfBoundsHorizontal.Y2 = 0;
                outOfBoundsHorizontal.X1 = displayArea;
                outOfBoundsHorizontal.X2 = signalArea;
                outOfBoundsHorizontal.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsHorizontal.StrokeThickness = 2;
            }
            else
            {
                outOfBoundsVertical.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsVertical.StrokeThickness = 2;
                outOfBoundsVertical.Y1 = outOfBoundsVertical.Y2 = displayArea;
                outOfBoundsVertical.X1 = 0;
                outOfBoundsVertical.X2 = displayHeight;
                outOfBoundsVertical2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsVertical2.StrokeThickness = 2;
                outOfBoundsVertical2.Y1 = outOfBoundsVertical2.Y2 = signalArea;
                outOfBoundsVertical2.X1 = 0;
                outOfBoundsVertical2.X2 = displayHeight;

                outOfBoundsHorizontal2.Y1 = displayArea;
                outOfBoundsHorizontal2.Y2 = signalArea;
                outOfBoundsHorizontal2.X1 = displayHeight;
                outOfBoundsHorizontal2.X2 = displayHeight;
                outOfBoundsHorizontal2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsHorizontal2.StrokeThickness = 2;
                outOfBoundsHorizontal.X1 = 0;
                outOfBoundsHorizontal.X2 = 0;
                outOfBoundsHorizontal.Y1 = displayArea;
                outOfBoundsHorizontal.Y2 = signalArea;
                outOfBoundsHorizontal.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, .8f, .2f));
                outOfBoundsHorizontal.StrokeThickness = 2;
            }

            // Mirrors the arrow graphic to match the flip flags. When flipY is set, the axis
            // labels get a vertical mirror of their own.
            int scaleX = (flipX) ? -1: 1;
            int scaleY = (flipY) ? -1 : 1;

            ScaleTransform scale = new ScaleTransform(scaleX, scaleY);
            ArrowGrid.RenderTransform = scale;

            if (flipY)
            {
                ScaleTransform ysFlip = new ScaleTransform(1, -1);
                yText.RenderTransform = ysFlip;
                xText.RenderTransform = ysFlip;
            }
            else
            {
                yText.RenderTransform = new ScaleTransform();
                xText.RenderTransform = new ScaleTransform();
            }
            
            // Laser points and the crosshair are placed from displayArea, signalArea and the
            // flips, so they are redrawn after those change.
            DrawLaserPoints();
            DrawReticle();
        }

        /// <summary>
        /// Rebuilds the laser point squares from the selected calibration; nothing changes when no
        /// calibration is selected. A zero vector counts as not captured and is skipped, the same
        /// test UpdateMarkerColors uses.
        /// </summary>
        private void DrawLaserPoints()
        {
            if (tool.SelectedCalibration != null)
            {
                foreach (Rectangle r in laserPoints)
                {
                    reticleCanvas.Children.Remove(r);
                }

                foreach (XcVector3 p in tool.SelectedCalibration.LaserPoints)
                {
                    if (p != XcVector3.Zero)
                    {
                        System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(p.X, p.Y));
                        Rectangle r = new Rectangle();
                        r.Width = 10;
                        r.Height = 10;
                        r.Fill = green;
                        r.Stroke = gray;
                        r.StrokeThickness = 1;
                        r.MouseDown += Pixel_MouseDown;
                        Canvas.SetTop(r, laserPoint.Y - 5);
                        Canvas.SetLeft(r, laserPoint.X - 5);
                        reticleCanvas.Children.Add(r);
                        laserPoints.Add(r);
                    }
                }
            }
        }

        /// <summary>
        /// Fits the calibration points' XY extents into width x height with 30 px padding on each
        /// side, using one scale taken from the limiting axis.
        /// </summary>
        public void DrawCalibLines(double width, double height)
        {
            if (tool.SelectedCalibration != null)
            {
                XcExtents calibExt = new XcExtents();
                calibExt.AddPoints(tool.SelectedCalibration.CalibrationPoints);

                double targetPadding = 30.0;
                double calibExtWidth = calibExt.LengthX;
                double calibExtHeight = calibExt.LengthY;
                double aspectRatio = width / height;
                double scaleFactor = 0;
                // Example: extents 200x100 on a 460x300 canvas. The ratio 2 exceeds 460/300 ≈
                // 1.53, so the scale is (460 - 60) / 200 = 2, and a point 100 and 50 above the
                // minimum lands at (230, 130).
                if(calibExtWidth / calibExtHeight > aspectRatio)
                {
                    scaleFactor = (width - targetPadding * 2) / calibExtWidth;
                }
                else
                {
                    scaleFactor = (height - targetPadding * 2) / calibExtHeight;
                }
                double translateX = -calibExt.MinX;
                double translateY = -calibExt.MinY;


                // Remembers which target was selected so that the rebuilt target with the same
                // name can be reselected after the dictionary is cleared.
                string selectedCalibPointName = "";
                if (tool.SelectedTarget != null)
                {
                    selectedCalibPointName = tool.SelectedTarget.Circle.Name;
                }

                tool.SelectedTarget = null;
                tool.CalibrationTargetElements.Clear();

                int i = 1;
                foreach (XcVector3 p in tool.SelectedCalibration.CalibrationPoints)
                {
                    XcVector3 pt = new XcVector3();
                    double tempX = p.X;
                    double tempY = p.Y;

                    tempX += translateX;
                    tempY += translateY;
                    tempX *= scaleFactor;
                    tempY *= scaleFactor;
                    tempX += targetPadding;
                    tempY += targetPadding;
                    pt.X = (float)tempX;
                    pt.Y = (float)tempY;
                    Line verticalLine = new();
                    // Points whose scaled X truncates to the same integer share one vertical line.
                    // The existing line is stored in each point's container, so recolouring one
                    // marker also recolours the shared line.
                    var existsLine = tool.CalibrationTargetElements.FirstOrDefault(c => (int)(c.Value.VerticalLine.X1) == (int)(pt.X));

                    if (existsLine.Key == null)
                    {
                        verticalLine.Stroke = lightGray;
                        verticalLine.StrokeThickness = 2;
                        verticalLine.X1 = pt.X;
                        verticalLine.X2 = pt.X;
                        verticalLine.Y1 = 0;
                        verticalLine.Y2 = targetCanvas.ActualHeight;

                        // Inserting at index 0 draws the guide lines beneath the circles and
                        // labels.
                        targetCanvas.Children.Insert(0, verticalLine);
                    } else
                    {
                        verticalLine = existsLine.Value.VerticalLine;
                    }

                    Line horizontalLine = new();
                    var existsHLine = tool.CalibrationTargetElements.FirstOrDefault(c => (int)(c.Value.HorizontalLine.Y1) == (int)(pt.Y));

                    if (existsHLine.Key == null)
                    {
                        horizontalLine.Stroke = lightGray;
                        horizontalLine.StrokeThickness = 2;
                        horizontalLine.Y1 = pt.Y;
                        horizontalLine.Y2 = pt.Y;
                        horizontalLine.X1 = 0;
                        horizontalLine.X2 = targetCanvas.ActualWidth;

                        targetCanvas.Children.Insert(0, horizontalLine);
                    }
                    else
                    {
                        horizontalLine = existsHLine.Value.HorizontalLine;
                    }

                    Ellipse ellipse = new Ellipse();

                    ellipse.Fill = gray;
                    ellipse.Width = 15;
                    ellipse.Height = 15;
                    ellipse.Name = $"Target{i}";
                    Canvas.SetTop(ellipse, pt.Y - 7.5);
                    Canvas.SetLeft(ellipse, pt.X - 7.5);
                    targetCanvas.Children.Add(ellipse);

                    System.Windows.Controls.TextBlock tb = new System.Windows.Controls.TextBlock();
                    tb.Text = $"Point {i}";
                    // Shifts a label left so that it ends at the canvas's right edge when it would
                    // overflow.
                    double len = MeasureString(tb).Width;
                    if ((len + pt.X) > width)
                    {
                        pt.X -= (float)(len + pt.X) - (float)width;
                    }
                    tb.RenderTransform = new ScaleTransform(1, -1, .5, .5);
                    Canvas.SetLeft(tb, pt.X);
                    Canvas.SetTop(tb, pt.Y - 7.5);
                    targetCanvas.Children.Add(tb);

                    // A transparent 30 px circle centred on the target enlarges the click area.
                    // Its "circle" name suffix is what Target_Click and UpdateMarkerColors strip
                    // off.
                    Ellipse touchCircle = new Ellipse();
                    touchCircle.Fill = transparent;
                    touchCircle.Width = 30;
                    touchCircle.Height = 30;
                    touchCircle.MouseDown += Target_Click;
                    touchCircle.Name = $"Target{i}circle";
                    Canvas.SetTop(touchCircle, pt.Y - targetPadding / 2);
                    Canvas.SetLeft(touchCircle, pt.X - targetPadding / 2);
                    targetCanvas.Children.Add(touchCircle);

                    CalibrationTargetContainer temp = new CalibrationTargetContainer();
                    temp.Circle = ellipse;
                    temp.VerticalLine = verticalLine;
                    temp.HorizontalLine = horizontalLine;
                    temp.Text = tb;
                    temp.TouchCircle = touchCircle;

                    // Keys are 1-based, in the order of CalibrationPoints; Target_Click and
                    // UpdateMarkerColors recover the point index from this name.
                    tool.CalibrationTargetElements.Add($"Target{i}", temp);

                    if (ellipse.Name == selectedCalibPointName)
                    {
                        tool.SelectedTarget = temp;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// First resets every marker: green if its laser point is nonzero, gray otherwise. The
        /// index comes from the name, so a non-empty LaserPoints list must have an entry for every
        /// target. Then the sender is highlighted in blue.
        /// </summary>
        private void UpdateMarkerColors(object sender)
        {
            foreach (var mark in tool.CalibrationTargetElements.Values)
            {
                int pointIndex = int.Parse((mark.Circle.Name).Substring(6));
                if(tool.SelectedCalibration != null && tool.SelectedCalibration.LaserPoints.Count > 0 && tool.SelectedCalibration.LaserPoints[pointIndex - 1] != XcVector3.Zero)
                {
                    mark.Circle.Fill = green;
                    mark.VerticalLine.Stroke = lightGreen;
                    mark.HorizontalLine.Stroke = lightGreen;
                    continue;
                }
                mark.Circle.Fill = gray;
                mark.VerticalLine.Stroke = lightGray;
                mark.HorizontalLine.Stroke = lightGray;
            }

            // Accepts a container, a target ellipse or its touch circle, or null for no highlight.
            // Highlighting after the reset lets blue win over green and gray.
            if(sender != null)
            {
                CalibrationTargetContainer container = sender as CalibrationTargetContainer;
                if(container != null)
                {
                    sender = container.Circle;
                }
                string ts = ((sender as Ellipse).Name);
                ts = ts.Replace("circle", "");
                CalibrationTargetContainer item = tool.CalibrationTargetElements[ts];
                item.Circle.Fill = darkBlue;
                item.HorizontalLine.Stroke = lightBlue;
                item.VerticalLine.Stroke = lightBlue;
            }
        }

        /// <summary>
        /// Skips drawing before layout, when displayHeight is still 0. Removing and re-adding the
        /// strokes keeps the crosshair above children added since the last draw, such as laser
        /// point squares.
        /// </summary>
        public void DrawReticle()
        {
            if (displayHeight == 0) return;
            System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(tool.CursorX, tool.CursorY));
            markCenter.X = laserPoint.X;
            markCenter.Y = laserPoint.Y;
            
            reticleCanvas.Children.Remove(cursorLine1);
            reticleCanvas.Children.Remove(cursorLine2);

            cursorLine1.Y1 = laserPoint.Y - 10;
            cursorLine1.Y2 = laserPoint.Y + 10;
            cursorLine1.X1 = laserPoint.X;
            cursorLine1.X2 = laserPoint.X;

            cursorLine2.X1 = laserPoint.X - 10;
            cursorLine2.X2 = laserPoint.X + 10;
            cursorLine2.Y1 = laserPoint.Y;
            cursorLine2.Y2 = laserPoint.Y;

            reticleCanvas.Children.Add(cursorLine1);
            reticleCanvas.Children.Add(cursorLine2);
        }

        /// <summary>
        /// Canvas sizes are only known once layout has run, so the layout fields are first computed
        /// here. The long side always goes into displayWidth, and a portrait canvas clears
        /// isCanvasSquare.
        /// </summary>
        private void calibWindow_Loaded(object sender, RoutedEventArgs e)
        {
            tool.UpdateProjectorList();
            double tempDisplayWidth = reticleCanvas.ActualWidth;
            double tempDisplayHeight = reticleCanvas.ActualHeight;

            displayHeight = tempDisplayHeight;
            displayWidth = tempDisplayWidth;

            if (tempDisplayWidth < tempDisplayHeight)
            {
                displayHeight = tempDisplayWidth;
                displayWidth = tempDisplayHeight;
                isCanvasSquare = false;
            }

            signalWidth = targetCanvas.ActualWidth;
            signalHeight = targetCanvas.ActualHeight;

            if(signalWidth < signalHeight)
            {
                signalWidth = targetCanvas.ActualHeight;
                signalHeight = targetCanvas.ActualWidth;
            }

            // The border lines are added to the canvas only here; DrawGridLines just moves them.
            reticleCanvas.Children.Add(outOfBoundsHorizontal);
            reticleCanvas.Children.Add(outOfBoundsVertical);
            reticleCanvas.Children.Add(outOfBoundsHorizontal2);
            reticleCanvas.Children.Add(outOfBoundsVertical2);

            // Creates the dots in the same column and row order DrawGridLines uses. gridLineCount
            // skips the first column, and pixelLineCount counts only the rows added. Every 5th
            // column and every 5th added row gets larger, lighter 2 px dots.
            int gridLineCount = 0;
            int pixelLineCount;

            for (double i = (reticleCanvas.ActualWidth - reticleCanvas.ActualHeight)/2; i < (reticleCanvas.ActualWidth - reticleCanvas.ActualHeight) / 2 + reticleCanvas.ActualHeight - 1; i += reticleCanvas.ActualHeight / 20) {
                if(gridLineCount == 0) {
                    gridLineCount++;
                    continue;
                }
                pixelLineCount = 1;
                for (double j = 0; j < reticleCanvas.ActualHeight - 1; j += reticleCanvas.ActualHeight / 20) {
                    if (j == 0) {  //Don't add pixels to line 0 as it gets covered by the max scene border
                        continue;
                    }
                    Rectangle rect4 = new Rectangle();

                    if(gridLineCount % 5 == 0 || pixelLineCount % 5 == 0)
                    {
                        rect4.Width = 2;
                        rect4.Height = 2;
                        rect4.Fill = gray;
                    } else
                    {
                        rect4.Width = 1;
                        rect4.Height = 1;
                        rect4.Fill = darkGray;
                    }
                    Canvas.SetLeft(rect4, i);
                    Canvas.SetTop(rect4, j);
                    reticleCanvas.Children.Add(rect4);
                    pixels.Add(rect4);
                    pixelLineCount++;
                }
                gridLineCount++;
            }

            // Positions the newly created dots, border and arrows.
            DrawGridLines();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.Owner = null;
        }

        /// <summary>
        /// Responds to the tool's property changes by name. A new calibration rebuilds the laser
        /// points and targets, a new target recolours the markers, and a deviation update turns the
        /// label red while RMSE exceeds the tool's maximum.
        /// </summary>
        private void CalibTool_RefreshCalibRect(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "SelectedCalibration")
            {
                DrawLaserPoints();
                targetCanvas.Children.Clear();
                DrawCalibLines(targetCanvas.ActualWidth, targetCanvas.ActualHeight);
                return;
            }

            if (e.PropertyName == "SelectedTarget")
            {
                if(tool.SelectedTarget != null)
                {
                    UpdateMarkerColors(tool.SelectedTarget.Circle);
                } else
                {
                    UpdateMarkerColors(null);
                }
                return;
            }

            if(e.PropertyName == "LastKnownDeviation")
            {
                if (tool.SelectedCalibration != null && tool.SelectedCalibration.RMSE > tool.GetMaxDeviation())
                {
                    deviationLabel.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                }
                else
                {
                    deviationLabel.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Resets pan and the zoom centre, which refer to the old size, then recomputes the long
        /// and short sides before the grid is laid out again. Before calibWindow_Loaded has run,
        /// DrawGridLines returns early.
        /// </summary>
        private void calibWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            translateTransform.X = 0;
            translateTransform.Y = 0;

            scaleTransform.CenterX = 0;
            scaleTransform.CenterY = 0;

            displayWidth = reticleCanvas.ActualWidth;

            displayHeight = reticleCanvas.ActualHeight;
            isCanvasSquare = true;

            if (displayWidth < displayHeight)
            {
                displayWidth = reticleCanvas.ActualHeight;
                displayHeight = reticleCanvas.ActualWidth;
                isCanvasSquare = false;
            }

            signalWidth = targetCanvas.ActualWidth;
            signalHeight = targetCanvas.ActualHeight;

            if (signalWidth < signalHeight)
            {
                signalWidth = targetCanvas.ActualHeight;
                signalHeight = targetCanvas.ActualWidth;
            }

            DrawGridLines();
        }

        /// <summary>
        /// Rebuilds the targets for the new size and restores the current highlight.
        /// </summary>
        private void targetCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            targetCanvas.Children.Clear();
            DrawCalibLines(e.NewSize.Width, e.NewSize.Height);
            if(tool.SelectedTarget != null)
            {
                UpdateMarkerColors(tool.SelectedTarget.Circle);
            } else
            {
                UpdateMarkerColors(null);
            }
        }

        /// <summary>
        /// With no calibration selected on the tool, the combo box is cleared so that it shows no
        /// choice.
        /// </summary>
        private void CalibBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(tool.SelectedCalibration == null)
            {
                var cb = sender as System.Windows.Controls.ComboBox;
                cb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Each command below may move the cursor or change laser points, so the crosshair and grid
        /// are redrawn afterwards.
        /// </summary>
        private void Calibrate_Click(object sender, RoutedEventArgs e)
        {
            if(tool.SelectedCalibration == null) { return; }
           tool.CalibrateCommand.DoExecute(null);
            DrawReticle();
            DrawGridLines();
        }

        private void AutoCalibrate_Click(object sender, RoutedEventArgs e)
        {
            if(tool == null) { return; }
            tool.AutoCalibrateCommand.DoExecute(null);
            DrawReticle();
            DrawGridLines();
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            // Needs at least one target, because Target1 is highlighted after clearing.
            if(tool.SelectedCalibration == null || tool.CalibrationTargetElements.Count < 1) { return; }
            tool.ClearCalibrationCommand.DoExecute(null);
            DrawGridLines();
            var item = tool.CalibrationTargetElements["Target1"];
            UpdateMarkerColors(item);
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            tool.RefreshConnection();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Preview_Click(object sender, RoutedEventArgs e)
        {
            if (tool.SelectedCalibration == null) { return; }
            tool.TargetlessCaptureCommnad.DoExecute(null);
            DrawGridLines();
        }

        /// <summary>
        /// Resets pan and centres the zoom, then flips the button's checked state itself, since it
        /// is called from the rectangle clicks. Unrotated, flipXToggle sets flipX and any other
        /// button sets flipY; the rotated branch tests the name "flipXYToggle" instead.
        /// </summary>
        private void ToggleFlip(Fluent.ToggleButton button)
        {
            translateTransform.X = 0;
            translateTransform.Y = 0;

            scaleTransform.CenterX = reticleCanvas.ActualWidth / 2;
            scaleTransform.CenterY = reticleCanvas.ActualHeight / 2;

            button.IsChecked = !button.IsChecked;

            if (isScreenFlipped)
            {
                if(button.Name == "flipXYToggle")
                {
                    flipX = (bool)button.IsChecked;
                } else
                {
                    flipY = (bool)button.IsChecked;
                }
            } else
            {
                if (button.Name == "flipXToggle")
                {
                    flipX = (bool)button.IsChecked;
                }
                else
                {
                    flipY = (bool)button.IsChecked;
                }
            }

            DrawGridLines();
        }

        /// <summary>
        /// The rectangle named xToggleRect toggles X; any other sender toggles Y.
        /// </summary>
        private void ButtonToggleFlip_Click(object sender, MouseButtonEventArgs e)
        {
            var button = sender as Rectangle;
            if (button.Name == "xToggleRect")
            {
                ToggleFlip(flipXToggle);
            }
            else
            {
                ToggleFlip(flipYToggle);
            }
        }

        /// <summary>
        /// Clears any active flip through ToggleFlip, which still sees the old rotation state,
        /// before rotating. It then toggles a 90° rotation about the canvas centre and swaps the
        /// axis colours and labels to match the rotated axes.
        /// </summary>
        private void FlipXYToggle(Fluent.ToggleButton button)
        {
            if ((bool)flipXToggle.IsChecked)
            {
                ToggleFlip(flipXToggle);
            }
            if ((bool)flipYToggle.IsChecked)
            {
                ToggleFlip(flipYToggle);
            }

            button.IsChecked = !button.IsChecked;
            rotateTransform.CenterX = reticleCanvas.ActualWidth / 2;
            rotateTransform.CenterY = reticleCanvas.ActualHeight / 2;
            isScreenFlipped = !isScreenFlipped;

            if ((bool)button.IsChecked)
            {
                rotateTransform.Angle = 90;
            }
            else
            {
                rotateTransform.Angle = 0;
            }

            if (isScreenFlipped)
            {
                yLine1.Stroke = Brushes.Red;
                yLine2.Stroke = Brushes.Red;
                yLine3.Stroke = Brushes.Red;

                xLine1.Stroke = Brushes.DarkGreen;
                xLine2.Stroke = Brushes.DarkGreen;
                xLine3.Stroke = Brushes.DarkGreen;
                xText.Foreground = Brushes.DarkGreen;
                yText.Foreground = Brushes.Red;
                xText.Text = "Y";
                yText.Text = "X";
            }
            else
            {
                yLine1.Stroke = Brushes.DarkGreen;
                yLine2.Stroke = Brushes.DarkGreen;
                yLine3.Stroke = Brushes.DarkGreen;

                xLine1.Stroke = Brushes.Red;
                xLine2.Stroke = Brushes.Red;
                xLine3.Stroke = Brushes.Red;
                xText.Foreground = Brushes.Red;
                yText.Foreground = Brushes.DarkGreen;
                xText.Text = "X";
                yText.Text = "Y";
            }
        }

        private void ButtonFlipXY_Click(object sender, MouseButtonEventArgs e)
        {
            FlipXYToggle(flipXYToggle);
        }

        private void LargeAreaCapture_Click(object sender, RoutedEventArgs e)
        {
            tool.LargeAreaCaptureCommand.DoExecute(null);
            DrawGridLines();
        }

        /// <summary>
        /// Measures the label's text with its own font and the window's DPI, so that DrawCalibLines
        /// can keep labels inside the canvas.
        /// </summary>
        private Size MeasureString(System.Windows.Controls.TextBlock candidate)
        {
            var formattedText = new FormattedText(
                candidate.Text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(candidate.FontFamily, candidate.FontStyle, candidate.FontWeight, candidate.FontStretch),
                candidate.FontSize,
                Brushes.Black,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);

            return new Size(formattedText.Width, formattedText.Height);
        }

        /// <summary>
        /// The cursor is stored as whole laser units; PixelsToLaser has already rounded them.
        /// </summary>
        public void UpdateReticlePositionValue(System.Windows.Point mousePt) {
            System.Windows.Point pt = PixelsToLaser(mousePt);
            tool.CursorX = (int)pt.X;
            tool.CursorY = (int)pt.Y;
        }

        /// <summary>
        /// Linear map from laser units to pixels; a flip swaps the bounds and reverses the axis.
        /// Example on a 1000x600 canvas: X = 0 gives 0.5 * 600 + 200 = 500, and with flipX, X =
        /// 29127 gives 200. On a portrait canvas X spans the short side and Y carries the offset.
        /// </summary>
        public System.Windows.Point LaserToPixels(System.Windows.Point p) {
            System.Windows.Point pt = new();
            int minX = -29127;
            int maxX = 29127;
            int minY = -29127;
            int maxY = 29127;

            if (flipX) {
                maxX = -29127;
                minX = 29127;
            }

            if (flipY) {
                maxY = -29127;
                minY = 29127;
            }

            if (isCanvasSquare) {
                pt.X = ((p.X - minX) / (maxX - minX)) * (signalArea - displayArea) + displayArea;
                pt.Y = ((p.Y - minY) / (maxY - minY)) * displayHeight;
            } else {
                pt.X = ((p.X - minX) / (maxX - minX)) * displayHeight;
                pt.Y = ((p.Y - minY) / (maxY - minY)) * (signalArea - displayArea) + displayArea;
            }
            return pt;
        }

        /// <summary>
        /// Inverse of LaserToPixels, rounded to whole units. Example: pixel X 500 on the 1000x600
        /// canvas gives (300 / 600) * 58254 - 29127 = 0. Pixels outside the square give values
        /// beyond ±29127, and these are not clamped.
        /// </summary>
        public System.Windows.Point PixelsToLaser(System.Windows.Point p) {
            System.Windows.Point pt = new();
            int minX = -29127;
            int maxX = 29127;
            int minY = -29127;
            int maxY = 29127;

            if (flipX) {
                maxX = -29127;
                minX = 29127;
            }

            if (flipY) {
                maxY = -29127;
                minY = 29127;
            }

            if (isCanvasSquare) {
                pt.X = Math.Round(((p.X - displayArea) / (signalArea - displayArea)) * (maxX - minX) + minX, 0);
                pt.Y = Math.Round((p.Y / displayHeight) * (maxY - minY) + minY, 0);
            } else {
                pt.X = Math.Round((p.X / displayHeight) * (maxX - minX) + minX, 0);
                pt.Y = Math.Round(((p.Y - displayArea) / (signalArea - displayArea)) * (maxY - minY) + minY, 0);
            }
            return pt;
        }

        /// <summary>
        /// Zooms about the mouse position, by 1.1 for any positive delta and 0.9 otherwise, clamped
        /// to 1..7 and applied equally to both axes. Example: 6.5 * 1.1 = 7.15 becomes 7.
        /// </summary>
        private void ZoomInZoomOut(float mouseWheelDelta) {
            System.Windows.Point p = System.Windows.Input.Mouse.GetPosition(reticleCanvas);
            scaleTransform.CenterX = p.X;
            scaleTransform.CenterY = p.Y;

            if (mouseWheelDelta > 0) {
                scaleTransform.ScaleX *= 1.1f;
                if (scaleTransform.ScaleX > 7) {
                    scaleTransform.ScaleX = 7;
                }
            } else {
                scaleTransform.ScaleX *= 0.9f;
                if (scaleTransform.ScaleX < 1) {
                    scaleTransform.ScaleX = 1;
                }
            }

            scaleTransform.ScaleY = scaleTransform.ScaleX;
        }

        /// <summary>
        /// Nudges the cursor one screen pixel: it converts to pixels, shifts, converts back and
        /// updates one axis. On a 600 px short side one pixel is about 58254 / 600 ≈ 97 laser
        /// units. When rotated, screen up corresponds to canvas -X.
        /// </summary>
        private void MoveUp(object sender, RoutedEventArgs e)
        {
            System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(tool.CursorX, tool.CursorY));

            if (isScreenFlipped)
            {
                laserPoint.X -= 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorX = (int)laserPoint2.X;
                DrawReticle();
            }
            else
            {
                laserPoint.Y -= 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorY = (int)laserPoint2.Y;
                DrawReticle();
            }
        }

        /// <summary>
        /// Rotated, screen right corresponds to canvas -Y; otherwise to +X.
        /// </summary>
        private void MoveRight(object sender, RoutedEventArgs e)
        {
            System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(tool.CursorX, tool.CursorY));
            if (isScreenFlipped)
            {
                laserPoint.Y -= 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorY = (int)laserPoint2.Y;
                DrawReticle();
            }
            else
            {
                laserPoint.X += 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorX = (int)laserPoint2.X;
                DrawReticle();
            }
        }

        /// <summary>
        /// Rotated, screen down corresponds to canvas +X; otherwise to +Y.
        /// </summary>
        private void MoveDown(object sender, RoutedEventArgs e)
        {
            System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(tool.CursorX, tool.CursorY));
            if (isScreenFlipped)
            {
                laserPoint.X += 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorX = (int)laserPoint2.X;
                DrawReticle();
            }
            else
            {
                laserPoint.Y += 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorY = (int)laserPoint2.Y;
                DrawReticle();
            }
        }

        /// <summary>
        /// Rotated, screen left corresponds to canvas +Y; otherwise to -X.
        /// </summary>
        private void MoveLeft(object sender, RoutedEventArgs e)
        {
            System.Windows.Point laserPoint = LaserToPixels(new System.Windows.Point(tool.CursorX, tool.CursorY));
            if (isScreenFlipped)
            {
                laserPoint.Y += 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorY = (int)laserPoint2.Y;
                DrawReticle();
            }
            else
            {
                laserPoint.X -= 1;
                System.Windows.Point laserPoint2 = PixelsToLaser(laserPoint);
                tool.CursorX = (int)laserPoint2.X;
                DrawReticle();
            }
        }
    }
}
