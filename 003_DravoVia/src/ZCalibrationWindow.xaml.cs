/*
 * Provides a calibration window with two canvases: one shows the laser's field as a scaled
 * rectangle with a dot grid, recorded laser points and a crosshair reticle, and the other lays out
 * the calibration targets scaled to fit their pane. Mouse, wheel, touch and arrow-button input
 * becomes laser coordinates through PixelsToLaser and is handed to the tool's SetCursor or cursor
 * properties, while LaserToPixels maps the tool's cursor and recorded points back onto the canvas.
 * The tool's PropertyChanged events drive redraws of targets, laser points and highlight colours.
 * Window_Loaded must run first: it sizes the laser area and creates the grid dots, and until then
 * DrawReticleArea and DrawReticle return without drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DravoVia.Geometry;
using static DravoVia.Geometry.GeomUtils;

namespace DravoVia
{
	/// <summary>
	/// Interaction logic for ZCalibrationWindow.xaml
	/// </summary>
	public partial class ZCalibrationWindow : Window
	{
		// A target's circle is named "Target<n>" (the tool finds "Target1"; its index is read from character 6 on); its touch circle adds TOUCH_GROUP.
		private const string TARGET_CIRCLE_LABEL = "Target";
		/// <summary>
		/// Suffix added to a target's name to name its larger touch circle; stripping it gives the
		/// key into the tool's CalibrationTargetElements.
		/// </summary>
		private const string TOUCH_GROUP = "TouchGroup";
		/// <summary>
		/// The tool that owns cursor position, calibrations, targets and commands; its
		/// PropertyChanged event is subscribed in the constructor and drives redraws.
		/// </summary>
		ZCalibrationTool _tool;

		/// <summary>
		/// The two short segments that form the reticle crosshair; DrawReticle moves them and keeps
		/// them as the last children of reticleCanvas so they draw above the grid and laser points.
		/// </summary>
		Line _horizontalReticleLine = new Line();
		Line _verticalReticleLine = new Line();

		/// <summary>
		/// Last pointer position used for panning, in Outer coordinates for the middle mouse button
		/// and in manipulation origin coordinates for touch.
		/// </summary>
		Point startPosition;
		Point _laserReticlePosition;
		/// <summary>
		/// Laser coordinate range shown by the reticle area: X runs from -2100 to 2100 and Y from
		/// -3000 to 3000, and both conversions map this range onto the area's pixels.
		/// </summary>
		double laser3DPoint0X = -2100;
		double laser3DPoint1X = 2100;
		double laser3DPoint0Y = -3000;
		double laser3DPoint1Y = 3000;
		/// <summary>
		/// Pixel size of the laser area on reticleCanvas, derived from the canvas height and
		/// _aspectRatio; zero until the window has loaded.
		/// </summary>
		double _reticleWidth;// px
		double _reticleHeight;// px
		/// <summary>
		/// Largest zoom magnitude allowed for scaleTransform; the smallest is 1.
		/// </summary>
		const int scaleFactor = 7;
		/// <summary>
		/// Canvas pixel bounds of the laser area, set by DrawReticleArea so that the area is
		/// centred along the canvas's longer side.
		/// </summary>
		double _reticleGrowingAreaLeft;
		double _reticleGrowingAreaRight;
		double _reticleGrowingAreaTop;
		double _reticleGrowingAreaBottom;
		double _targetAreaWidth;// px
		double _targetAreaHeight;// px
		/// <summary>
		/// Width-to-height ratio of the laser area; being below 1, the area takes the full canvas
		/// height and a width of 0.75 times that.
		/// </summary>
		double _aspectRatio = 0.75;

		/// <summary>
		/// Four edge lines of the laser area: 1 is the top edge, 2 the bottom edge, 3 the left edge
		/// and 4 the right edge.
		/// </summary>
		Line _boundingReticle1 = new Line();
		Line _boundingReticle2 = new Line();
		Line _boundingReticle3 = new Line();
		Line _boundingReticle4 = new Line();
		/// <summary>
		/// Mirror flags for each laser axis; they swap the range ends in both coordinate
		/// conversions and mirror the ArrowGrid indicator.
		/// </summary>
		bool _flipX = false;
		bool _flipY = false;
		/// <summary>
		/// True while the reticle view is rotated by 90 degrees; panning and the arrow buttons then
		/// swap screen axes for laser axes.
		/// </summary>
		bool _flipXY;

		/// <summary>
		/// Set while a recorded laser point is pressed, so a left-button drag over the canvas does
		/// not also move the reticle.
		/// </summary>
		bool isDraggingDot;
		/// <summary>
		/// Set when a touch manipulation starts within 25 pixels of the reticle, which makes
		/// ManipulationDelta cancel the manipulation.
		/// </summary>
		bool isReticleManipulate;
		/// <summary>
		/// True until a two-finger manipulation fixes the zoom centre; reset when the manipulation
		/// completes.
		/// </summary>
		bool FirstManipulate = true;

		/// <summary>
		/// Grid dots created once in Window_Loaded and only repositioned afterwards, plus the
		/// squares drawn for recorded laser points.
		/// </summary>
		List<Rectangle> _grid = new List<Rectangle>();
		List<Rectangle> _laserTraps = new List<Rectangle>();

		SolidColorBrush _brushDarkGray = new SolidColorBrush(Color.FromScRgb(1, 0.3f, 0.3f, 0.3f));
		SolidColorBrush _brushGrey = new SolidColorBrush(Color.FromScRgb(1, 0.4f, 0.4f, 0.4f));
		SolidColorBrush _brushLightGray = new SolidColorBrush(Color.FromScRgb(1, 0.85f, 0.85f, 0.85f));
		SolidColorBrush _brushBlue = new SolidColorBrush(Color.FromScRgb(1, 0, 0.2f, 0.75f));
		SolidColorBrush _brushLightBlue = new SolidColorBrush(Color.FromScRgb(1, 0.7f, 0.78f, 1));
		SolidColorBrush _brushGreen = new SolidColorBrush(Color.FromScRgb(1, 0.3412f, 0.749f, 0.2666f));
		SolidColorBrush _brushLightGreen = new SolidColorBrush(Color.FromScRgb(1, 0.6471f, 0.8666f, 0.6078f));
		/// <summary>
		/// Fully transparent because its alpha is 0, so touch circles catch input without being
		/// seen.
		/// </summary>
		SolidColorBrush _brushWhite = new SolidColorBrush(Color.FromScRgb(0f, 1, 1, 1));

		/// <summary>
		/// Time and device id of the last touch lift, used to detect a second tap within 500 ms.
		/// </summary>
		DateTime _lastTouchTime = DateTime.Now;
		int _lastTouchId;

		public ZCalibrationWindow(ZCalibrationTool tool)
		{
			InitializeComponent();
			_tool = tool;

			// The crosshair is bright green and 2 pixels thick.
			_horizontalReticleLine.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 1, 0));
			_horizontalReticleLine.StrokeThickness = 2;
			_verticalReticleLine.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 1, 0));
			_verticalReticleLine.StrokeThickness = 2;

			tool.PropertyChanged += _tool_PropertyChanged;
		}

		/// <summary>
		/// A left click moves the reticle to the clicked pixel; a right click returns it to the
		/// canvas centre. Both go through the tool's cursor before redrawing.
		/// </summary>
		private void reticleCanvas_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == MouseButton.Left)
			{
				Point p = e.GetPosition(sender as IInputElement);
				UpdateReticlePositionValue(p);
				DrawReticle();
			}
			else if (e.ChangedButton == MouseButton.Right)
			{
				UpdateReticlePositionValue(new Point(reticleCanvas.ActualWidth / 2, reticleCanvas.ActualHeight / 2));
				DrawReticle();
			}
		}

		private void reticleCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				// A drag that began on a recorded laser point must not drag the reticle away from
				// that point.
				if (isDraggingDot)
				{
					return;
				}

				Point p = e.GetPosition(sender as IInputElement);
				UpdateReticlePositionValue(p);
				DrawReticle();
			}
		}

		/// <summary>
		/// The middle button starts a pan; capturing the mouse keeps MouseMove events coming while
		/// the pointer leaves Outer.
		/// </summary>
		private void Outer_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == MouseButton.Middle)
			{
				startPosition = e.MouseDevice.GetPosition(Outer);
				Outer.CaptureMouse();
			}
		}

		private void Outer_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton == MouseButton.Middle)
			{
				Outer.ReleaseMouseCapture();
			}
		}

		private void Outer_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.MiddleButton == MouseButtonState.Pressed)
			{
				// Ignore moves when the pan did not start here or capture was lost.
				if (!Outer.IsMouseCaptured)
				{
					return;
				}
				Point currMousePos = e.MouseDevice.GetPosition(Outer);
				// The difference is start minus current, so subtracting it adds the pointer's
				// movement to the translation; after 20 px right and 10 px down the view shifts by
				// (+20, +10).
				XcVector3 differenceVector = new XcVector3((float)startPosition.X, (float)startPosition.Y, 0) - new XcVector3((float)currMousePos.X, (float)currMousePos.Y, 0);

				// With the view rotated by 90 degrees the pointer's screen axes run along the
				// other content axes, so X and Y are swapped and one sign changes.
				if (_flipXY)
				{
					translateTransform.X -= differenceVector.Y;
					translateTransform.Y += differenceVector.X;
				}
				else
				{
					translateTransform.X -= differenceVector.X;
					translateTransform.Y -= differenceVector.Y;
				}

				// Pan by increments: each move measures from the previous position.
				startPosition = currMousePos;
			}
		}

		/// <summary>
		/// Wheel up is ignored at full zoom; otherwise zoomReticle scales around the pointer.
		/// </summary>
		private void reticleCanvas_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			if (e.Delta > 0 && scaleTransform.ScaleX == scaleFactor)
			{
				return;
			}
			zoomReticle(e.Delta);
		}

		/// <summary>
		/// Pressing a recorded laser point snaps the reticle to its centre: the square is 10 pixels
		/// wide and placed 5 pixels up and left of its point, so adding 5 recovers the point.
		/// </summary>
		private void ellipse_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				Rectangle rectangle = sender as Rectangle;
				Point p = new Point(Canvas.GetLeft(rectangle) + 5, Canvas.GetTop(rectangle) + 5);
				UpdateReticlePositionValue(p);
				DrawReticle();

				isDraggingDot = true;
			}
			// Marked handled so reticleCanvas_MouseDown does not move the reticle again to the
			// exact click position.
			e.Handled = true;
		}

		private void ellipse_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Released)
			{
				isDraggingDot = false;
			}
		}

		/// <summary>
		/// Selects the target whose circle was pressed and shows its calibration point; the sender
		/// is a touch circle, so the suffix is removed to find the dictionary key.
		/// </summary>
		private void CalibrationTargetElement_MouseDown(object sender, MouseButtonEventArgs e)
		{

			string name = (sender as Ellipse).Name;
			name = name.Replace(TOUCH_GROUP, "");
			CalibrationTargetContainer targetContainer = _tool.CalibrationTargetElements[name];

			_tool.SelectedTarget = targetContainer;
			// "Target" is 6 characters long, so the digits after it give the 1-based target
			// number; "Target3" reads index 3 and uses CalibrationPoints[2].
			int index = int.Parse(_tool.SelectedTarget.Circle.Name.Substring(6));
			double x = _tool.SelectedCalibration.CalibrationPoints[index - 1].X * 0.03937008; // convert back to inches for display
			double y = _tool.SelectedCalibration.CalibrationPoints[index - 1].Y * 0.03937008; // convert back to inches for display
			double z = _tool.SelectedCalibration.CalibrationPoints[index - 1].Z * 0.03937008; // convert back to inches for display
			_tool.StatusMessage = $"Selected Target = {targetContainer.Circle.Name}: X:{x.ToString("N4")} Y:{y.ToString("N4")} Z:{z.ToString("N4")} ";
			// Recolours all targets and highlights this one in blue.
			SaveCurrentTarget(sender);
		}

		/// <summary>
		/// The origin is mapped from Outer into reticleCanvas coordinates so that it can be
		/// compared with the reticle position in the same space.
		/// </summary>
		private void reticleCanvas_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
		{
			Point target = e.ManipulationOrigin;
			target = reticleCanvas.PointFromScreen(Outer.PointToScreen(target));

			double dist = (_laserReticlePosition - target).Length;
			if (dist < 25)
			{
				isReticleManipulate = true;
			}
			else
			{
				isReticleManipulate = false;
				startPosition = e.ManipulationOrigin;
			}
		}

		private void reticleCanvas_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
		{
			// Lets the next manipulation pan again and choose a new zoom centre.
			FirstManipulate = true;
		}

		private void reticleCanvas_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
		{
			// With one finger the gesture pans, unless it started near the reticle, in which case
			// the manipulation is cancelled.
			if (e.Manipulators.Count() < 2) // panning, not scaling
			{
				if (isReticleManipulate)
				{
					e.Cancel();
					return;
				}

				// Panning happens only before a pinch has fixed the zoom centre; once
				// FirstManipulate is false, one-finger deltas do nothing until the manipulation
				// completes.
				if (FirstManipulate)
				{
					XcVector3 differenceVector = new XcVector3((float)startPosition.X, (float)startPosition.Y, 0) - new XcVector3((float)e.ManipulationOrigin.X, (float)e.ManipulationOrigin.Y, 0);
					if (_flipXY)
					{
						translateTransform.X -= differenceVector.Y;
						translateTransform.Y += differenceVector.X;
					}
					else
					{
						translateTransform.X -= differenceVector.X;
						translateTransform.Y -= differenceVector.Y;
					}
					startPosition = e.ManipulationOrigin;
				}
				return;
			}
			// On the first pinch delta the zoom centre is fixed at the fingers' origin in canvas
			// coordinates.
			if (FirstManipulate)
			{
				Point target = e.ManipulationOrigin;
				target = reticleCanvas.PointFromScreen(Outer.PointToScreen(target));
				scaleTransform.CenterX = target.X;
				scaleTransform.CenterY = target.Y;
				FirstManipulate = false;
			}

			// Scale is accumulated from the pinch deltas, then each axis is clamped to a magnitude
			// between 1 and scaleFactor with its sign kept; for example, 8.4 becomes 7, -0.6
			// becomes -1 and 0.5 becomes 1.
			scaleTransform.ScaleX *= e.DeltaManipulation.Scale.X;
			scaleTransform.ScaleY *= e.DeltaManipulation.Scale.Y;

			if (scaleTransform.ScaleX < 0 && scaleTransform.ScaleX < -scaleFactor)
				scaleTransform.ScaleX = -scaleFactor;
			else if (scaleTransform.ScaleX > 0 && scaleTransform.ScaleX > scaleFactor)
				scaleTransform.ScaleX = scaleFactor;

			if (scaleTransform.ScaleY < 0 && scaleTransform.ScaleY < -scaleFactor)
				scaleTransform.ScaleY = -scaleFactor;
			else if (scaleTransform.ScaleY > 0 && scaleTransform.ScaleY > scaleFactor)
				scaleTransform.ScaleY = scaleFactor;

			if (scaleTransform.ScaleX < 0 && scaleTransform.ScaleX > -1)
				scaleTransform.ScaleX = -1;
			else if (scaleTransform.ScaleX > 0 && scaleTransform.ScaleX < 1)
				scaleTransform.ScaleX = 1;

			if (scaleTransform.ScaleY < 0 && scaleTransform.ScaleY > -1)
				scaleTransform.ScaleY = -1;
			else if (scaleTransform.ScaleY > 0 && scaleTransform.ScaleY < 1)
				scaleTransform.ScaleY = 1;
		}

		/// <summary>
		/// A touch landing within 500 ms of the same device lifting counts as a double tap and
		/// moves the reticle to the touch point; a single tap only records the time in TouchUp.
		/// </summary>
		private void reticleCanvas_TouchDown(object sender, TouchEventArgs e)
		{
			TimeSpan elapsedSpan = new TimeSpan(DateTime.Now.Ticks - _lastTouchTime.Ticks);
			if (elapsedSpan.TotalMilliseconds <= 500 && e.TouchDevice.Id == _lastTouchId)
			{
				var pt = e.GetTouchPoint(reticleCanvas);
				var pos = pt.Position;
				UpdateReticlePositionValue(pos);
				DrawReticle();
			}
		}

		private void reticleCanvas_TouchUp(object sender, TouchEventArgs e)
		{
			_lastTouchTime = DateTime.Now;
			_lastTouchId = e.TouchDevice.Id;
		}

		/// <summary>
		/// Lays out the laser area, grid, borders, flip indicators, recorded laser points and
		/// reticle for the current size and flips. The early return covers calls made before
		/// Window_Loaded has created the grid dots.
		/// </summary>
		void DrawReticleArea()
		{
			if (_grid.Count() == 0)
			{
				return;
			}

			// On a wide canvas the area is centred horizontally and starts at the top; otherwise
			// it is centred vertically and starts at the left.
			if (reticleCanvas.ActualWidth > reticleCanvas.ActualHeight)
			{
				_reticleGrowingAreaLeft = reticleCanvas.ActualWidth / 2 - _reticleWidth / 2;
				_reticleGrowingAreaRight = _reticleGrowingAreaLeft + _reticleWidth;
				_reticleGrowingAreaTop = 0;
				_reticleGrowingAreaBottom = _reticleGrowingAreaTop + _reticleHeight;
			}
			else
			{
				_reticleGrowingAreaLeft = 0;
				_reticleGrowingAreaRight = _reticleGrowingAreaLeft + _reticleWidth;
				_reticleGrowingAreaTop = reticleCanvas.ActualHeight / 2 - _reticleHeight / 2;
				_reticleGrowingAreaBottom = _reticleGrowingAreaTop + _reticleHeight;
			}

			int index = 0;
			double xIncr = _reticleWidth / 20;
			double yIncr = _reticleHeight / 20;
			// This walk must match the creation loop in Window_Loaded (same step, same skipped
			// first row and column, same end test) so that index visits the dots in creation order
			// and stays within _grid.
			for (double x = _reticleGrowingAreaLeft; x < _reticleGrowingAreaRight - 1; x += xIncr)
			{
				if (x != _reticleGrowingAreaLeft)
				{
					for (double y = _reticleGrowingAreaTop; y < _reticleGrowingAreaBottom - 1; y += yIncr)
					{
						if (y != _reticleGrowingAreaTop)
						{
							var grid = _grid[index];
							Canvas.SetLeft(grid, x);
							Canvas.SetTop(grid, y);
							index++;
						}
					}
				}
			}

			_boundingReticle3.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 0.8f, 0.2f));
			_boundingReticle3.StrokeThickness = 2;
			_boundingReticle3.X1 = _boundingReticle3.X2 = _reticleGrowingAreaLeft;
			_boundingReticle3.Y1 = _reticleGrowingAreaTop;
			_boundingReticle3.Y2 = _reticleGrowingAreaBottom;

			_boundingReticle4.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 0.8f, 0.2f));
			_boundingReticle4.StrokeThickness = 2;
			_boundingReticle4.X1 = _boundingReticle4.X2 = _reticleGrowingAreaRight;
			_boundingReticle4.Y1 = _reticleGrowingAreaTop;
			_boundingReticle4.Y2 = _reticleGrowingAreaBottom;

			_boundingReticle2.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 0.8f, 0.2f));
			_boundingReticle2.StrokeThickness = 2;
			_boundingReticle2.Y1 = _reticleGrowingAreaBottom;
			_boundingReticle2.Y2 = _reticleGrowingAreaBottom;
			_boundingReticle2.X1 = _reticleGrowingAreaLeft;
			_boundingReticle2.X2 = _reticleGrowingAreaRight;

			_boundingReticle1.Stroke = new SolidColorBrush(Color.FromScRgb(1, 0, 0.8f, 0.2f));
			_boundingReticle1.StrokeThickness = 2;
			_boundingReticle1.Y1 = _reticleGrowingAreaTop;
			_boundingReticle1.Y2 = _reticleGrowingAreaTop;
			_boundingReticle1.X1 = _reticleGrowingAreaLeft;
			_boundingReticle1.X2 = _reticleGrowingAreaRight;

			// Mirrors the axis arrow indicator to match the flips; the axis labels are mirrored
			// back vertically when Y is flipped so that they still read upright.
			int flipX = _flipX ? -1 : 1;
			int flipY = _flipY ? -1 : 1;
			ScaleTransform gridToggle = new ScaleTransform(flipX, flipY);
			ArrowGrid.RenderTransform = gridToggle;

			if (_flipY)
			{
				ScaleTransform textFlip = new ScaleTransform(1, -1);
				yText.RenderTransform = textFlip;
				xText.RenderTransform = textFlip;
			}
			else
			{
				yText.RenderTransform = new ScaleTransform();
				xText.RenderTransform = new ScaleTransform();
			}

			// Recorded laser points and the reticle depend on the area bounds just computed, so
			// they are redrawn last.
			testTargetArea();

			DrawReticle();
		}

		/// <summary>
		/// Redraws a square for each recorded laser point of the selected calibration; a point
		/// equal to XcVector3.Zero counts as not recorded and is skipped.
		/// </summary>
		private void testTargetArea()
		{
			if (_tool.SelectedCalibration != null)
			{
				// Removes the previous squares from the canvas before new ones are added, so
				// repeated redraws do not stack them.
				foreach(var child in _laserTraps)
				{
					reticleCanvas.Children.Remove(child);
				}
				foreach (var pt in _tool.SelectedCalibration.LaserPoints)
				{
					if(pt != XcVector3.Zero)
					{ 
						var p = LaserToPixels(new Point(pt.X, pt.Y));
						var rect = new Rectangle();
						rect.Width = 10;
						rect.Height = 10;
						rect.Fill = _brushGreen; // fill
						rect.Stroke = _brushDarkGray; // stroke
						rect.StrokeThickness = 1;
						// Each square can be pressed to snap the reticle to it.
						rect.MouseDown += ellipse_MouseDown;
						Canvas.SetTop(rect, p.Y - 5);
						Canvas.SetLeft(rect, p.X - 5);
						reticleCanvas.Children.Add(rect);
						_laserTraps.Add(rect);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the target pane: calibration points are scaled uniformly to fit width by height
		/// with a 30-pixel margin, and each target gets guide lines, a circle, a label and a touch
		/// circle, registered in the tool under "Target&lt;n&gt;". Callers clear targetCanvas
		/// first.
		/// </summary>
		void DrawTargetComponents(double width, double height)
		{
			if (_tool.SelectedCalibration != null)
			{
				// find extents
				XcExtents extents = new XcExtents();
				extents.AddPoints(_tool.SelectedCalibration.CalibrationPoints);

				double min = 30;
				double ax = extents.LengthX;
				double ay = extents.LengthY;
				double aspectRatio = width / height;
				double scale;
				// Fits along whichever axis is tighter. For a 400 x 300 pane (ratio 1.33) and
				// extents 200 x 100 (ratio 2), X is tighter and scale = (400 - 60) / 200 = 1.7.
				if (ax / ay > aspectRatio)
				{
					scale = (width - min * 2) / ax;
				}
				else
				{
					scale = (height - min * 2) / ay;
				}

				double adx = -extents.MinX;
				double ady = -extents.MinY;
				// copy the target name first
				string targetName = "";
				if (_tool.SelectedTarget != null)
				{
					targetName = _tool.SelectedTarget.Circle.Name;
				}
				_tool.SelectedTarget = null;

				_tool.CalibrationTargetElements.Clear();
				int targetCount = 1;
				foreach (XcVector3 pt in _tool.SelectedCalibration.CalibrationPoints)
				{
					
					XcVector3 pos = new XcVector3();

					double x = pt.X;
					double y = pt.Y;

					// Shift so the minimum extent sits at 0, scale, then add the margin; a point
					// at MinX ends at x = 30.
					x += adx;
					y += ady;

					x *= scale;
					y *= scale;

					x += min;
					y += min;

					pos.X = (float)x;
					pos.Y = (float)y;

					System.Windows.Shapes.Line vertLine;
					// Targets whose pixel X truncates to the same integer share one vertical guide
					// line instead of getting a new one.
					KeyValuePair<string, CalibrationTargetContainer>? v = _tool.CalibrationTargetElements.Count > 0 ? _tool.CalibrationTargetElements.Where(d => (int)d.Value.VerticalLine.X1 == (int)pos.X).FirstOrDefault() : null;
					if (v?.Key == null)
					{
						vertLine = new Line();
						vertLine.Stroke = _brushLightGray;
						vertLine.StrokeThickness = 2;
						vertLine.X1 = (float)pos.X;
						vertLine.X2 = (float)pos.X;
						vertLine.Y1 = 0;
						vertLine.Y2 = targetCanvas.ActualHeight;
						// Inserted at index 0 so guide lines draw beneath circles and labels.
						targetCanvas.Children.Insert(0, vertLine);
					}
					else
					{
						vertLine = v.Value.Value.VerticalLine;
					}

					System.Windows.Shapes.Line horzLine;
					// Horizontal guide lines are shared in the same way by targets with the same
					// truncated pixel Y.
					KeyValuePair<string, CalibrationTargetContainer>? h = _tool.CalibrationTargetElements.Count > 0 ? _tool.CalibrationTargetElements.Where(d => (int)d.Value.HorizontalLine.Y1 == (int)pos.Y).FirstOrDefault() : null;
					if (h?.Key == null)
					{
						horzLine = new Line();
						horzLine.Stroke = _brushLightGray;
						horzLine.StrokeThickness = 2;
						horzLine.Y1 = (float)pos.Y;
						horzLine.Y2 = (float)pos.Y;
						horzLine.X1 = 0;
						horzLine.X2 = targetCanvas.ActualWidth;
						targetCanvas.Children.Insert(0, horzLine);
					}
					else
					{
						horzLine = h.Value.Value.HorizontalLine;
					}

					//target circle
					Ellipse circle = new Ellipse();
					circle.Fill = _brushDarkGray;
					circle.Width = 15;
					circle.Height = 15;
					circle.Name = $"{TARGET_CIRCLE_LABEL}{targetCount}";
					Canvas.SetTop(circle, pos.Y - 7.5);
					Canvas.SetLeft(circle, pos.X - 7.5);
					targetCanvas.Children.Add(circle);

					TextBlock text = new TextBlock();
					text.Text = $"{TARGET_CIRCLE_LABEL}{targetCount}";
					// A label that would run past the pane's right edge is shifted left by the
					// overflow so that it ends at the edge; the circle keeps its place.
					double length = MeasureString(text).Width;
					if (((length + pos.X) > width))
					{
						pos.X -= (float)(length + pos.X) - (float)width;
					}

					// The label is mirrored vertically around its centre.
					text.RenderTransform = new ScaleTransform(1, -1, 0.5, 0.5);
					Canvas.SetLeft(text, pos.X);
					Canvas.SetTop(text, pos.Y - 7.5);
					targetCanvas.Children.Add(text);

					// touch circle
					Ellipse touchCircle = new Ellipse();
					touchCircle.Fill = _brushWhite;
					touchCircle.Width = 30;
					touchCircle.Height = 30;
					touchCircle.MouseDown += CalibrationTargetElement_MouseDown;
					touchCircle.Name = $"{TARGET_CIRCLE_LABEL}{targetCount}{TOUCH_GROUP}";
					Canvas.SetTop(touchCircle, pos.Y - 15);
					Canvas.SetLeft(touchCircle, pos.X - 15);
					targetCanvas.Children.Add(touchCircle);

					CalibrationTargetContainer ctr = new CalibrationTargetContainer();
					ctr.Circle = circle;
					ctr.VerticalLine = vertLine;
					ctr.HorizontalLine = horzLine;
					ctr.Text = text;
					ctr.TouchCircle = touchCircle;
					_tool.CalibrationTargetElements.Add($"{TARGET_CIRCLE_LABEL}{targetCount}", ctr);
					if (circle.Name == targetName)
					{
						_tool.SelectedTarget = ctr;
					}
					targetCount++;
				}
			}
		}

		/// <summary>
		/// Colours each target green if its laser point has been recorded and grey if not, then
		/// highlights the target given by sender in blue. Sender may be null, a
		/// CalibrationTargetContainer or a target or touch Ellipse.
		/// </summary>
		private void SaveCurrentTarget(Object sender)
		{
			foreach (CalibrationTargetContainer ctr in _tool.CalibrationTargetElements.Values)
			{
				int index = int.Parse(ctr.Circle.Name.Substring(6));
				// Whenever any laser points exist, the list must have an entry for every target
				// number, since each target reads LaserPoints[n - 1].
				if (_tool.SelectedCalibration != null && _tool.SelectedCalibration.LaserPoints.Count > 0 && _tool.SelectedCalibration.LaserPoints[index - 1] != XcVector3.Zero)
				{
					ctr.Circle.Fill = _brushGreen;
					ctr.VerticalLine.Stroke = _brushLightGreen;
					ctr.HorizontalLine.Stroke = _brushLightGreen;
				}
				else
				{
					ctr.Circle.Fill = _brushDarkGray;
					ctr.VerticalLine.Stroke = _brushLightGray;
					ctr.HorizontalLine.Stroke = _brushLightGray;
				}
			}
			if (sender != null)
			{
				// A container is reduced to its circle so that all three kinds of sender resolve
				// through the Ellipse name.
				CalibrationTargetContainer ctr = sender as CalibrationTargetContainer;
				if (ctr != null)
				{
					sender = ctr.Circle;
				}
				string name = (sender as Ellipse).Name;
				name = name.Replace(TOUCH_GROUP, "");
				CalibrationTargetContainer targetContainer = _tool.CalibrationTargetElements[name];
				targetContainer.Circle.Fill = _brushBlue;
				targetContainer.HorizontalLine.Stroke = _brushLightBlue;
				targetContainer.VerticalLine.Stroke = _brushLightBlue;
			}
		}

		/// <summary>
		/// Draws the reticle
		/// </summary>
		public void DrawReticle()
		{
			// Nothing is drawn before Window_Loaded has sized the laser area.
			if (_reticleWidth == 0)
			{
				return;
			}
			// find pixel position from laser position
			Point p = LaserToPixels(new Point(_tool.CursorX, _tool.CursorY));
			_laserReticlePosition.X = p.X;
			_laserReticlePosition.Y = p.Y;

			// remove both lines, then draw new at new location of same lines, re-add
			reticleCanvas.Children.Remove(_horizontalReticleLine);
			reticleCanvas.Children.Remove(_verticalReticleLine);
			_horizontalReticleLine.Y1 = p.Y - 10;
			_horizontalReticleLine.Y2 = p.Y + 10;
			_horizontalReticleLine.X1 = p.X;
			_horizontalReticleLine.X2 = p.X;

			_verticalReticleLine.X1 = p.X - 10;
			_verticalReticleLine.X2 = p.X + 10;
			_verticalReticleLine.Y1 = p.Y;
			_verticalReticleLine.Y2 = p.Y;

			// add the reticle back
			reticleCanvas.Children.Add(_horizontalReticleLine);
			reticleCanvas.Children.Add(_verticalReticleLine);
		}

		/// <summary>
		/// Sizes the laser area from reticleCanvas, creates the borders and grid dots once, then
		/// lays everything out. For a 600-pixel-high canvas the area is 600 high and 450 wide.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			_tool.UpdateProjectorList();

			double width = reticleCanvas.ActualWidth;
			double height = reticleCanvas.ActualHeight;
			if (_aspectRatio < 1)// this is whether it might stretch
			{
				_reticleHeight = height;
				_reticleWidth = _reticleHeight * _aspectRatio;
			}
			else
			{
				_reticleWidth = width;
				_reticleHeight = _reticleWidth / _aspectRatio;
			}

			_targetAreaWidth = targetCanvas.ActualWidth;
			_targetAreaHeight = targetCanvas.ActualHeight;
			// The target area size is kept with its longer side as the width.
			if (_targetAreaWidth < _targetAreaHeight)
			{
				_targetAreaWidth = targetCanvas.ActualHeight;
				_targetAreaHeight = targetCanvas.ActualWidth;
			}

			// Reticle boudning lines
			reticleCanvas.Children.Add(_boundingReticle1);
			reticleCanvas.Children.Add(_boundingReticle2);
			reticleCanvas.Children.Add(_boundingReticle3);
			reticleCanvas.Children.Add(_boundingReticle4);

			int xIncrement = 0;
			int yIncrement = 0;

			// The first column and the first row are skipped, and the end test excludes the far
			// edges, so a typical grid has 19 x 19 dots. Every fifth column or row is drawn as
			// larger, darker 2-pixel dots.
			for (double i = 0; i < _reticleWidth - 1; i += _reticleWidth / 20)
			{
				if (xIncrement == 0)
				{
					xIncrement++;
					continue;
				}
				yIncrement = 1;
				for (double j = 0; j < _reticleHeight - 1; j += _reticleHeight / 20)
				{
					if (j == 0)
					{
						continue;
					}

					Rectangle rect = new Rectangle();
					if (xIncrement % 5 == 0 || yIncrement % 5 == 0)
					{
						rect.Width = 2;
						rect.Height = 2;
						rect.Fill = _brushDarkGray; // fill
					}
					else
					{
						rect.Width = 1;
						rect.Height = 1;
						rect.Fill = _brushGrey; // fill
					}
					Canvas.SetLeft(rect, i);
					Canvas.SetTop(rect, j);
					reticleCanvas.Children.Add(rect);
					_grid.Add(rect);

					yIncrement++;
				}
				xIncrement++;
			}
			DrawReticleArea();
		}

		/// <summary>
		/// Clearing Owner detaches this window from its owner before it closes.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			Owner = null;
		}

		private void _tool_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A new calibration needs new laser point squares and a complete rebuild of the target
			// pane.
			if (e.PropertyName == "SelectedCalibration")
			{
				testTargetArea(); // draws the recorded laser points
				targetCanvas.Children.Clear();
				DrawTargetComponents(targetCanvas.ActualWidth, targetCanvas.ActualHeight);
			}
			else if (e.PropertyName == "SelectedTarget")
			{
				// Selection changes only recolour the targets; nothing is rebuilt.
				if(_tool.SelectedTarget != null)
				{
					SaveCurrentTarget(_tool.SelectedTarget.Circle);
				}
				else
				{
					SaveCurrentTarget(null);
				}
			}
			else if(e.PropertyName == "StatusMessage")
			{
				// Each status update rechecks the calibration's RMSE and turns the deviation label
				// red when it exceeds the tool's maximum deviation.
				if (_tool.SelectedCalibration != null && _tool.SelectedCalibration.RMSE > _tool.GetMaxDeviation())
				{
					deviationLabel.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0)); ;
				}
				else
				{
					deviationLabel.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
				}
			}
		}

		/// <summary>
		/// On resize the pan is cleared and the zoom centre reset, then the laser area is sized
		/// again with the same rules as Window_Loaded and laid out.
		/// </summary>
		private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			translateTransform.X = 0;
			translateTransform.Y = 0;
			scaleTransform.CenterX = 0;
			scaleTransform.CenterY = 0;
			// re-draw items
			// figure out whether we should worry about stretching the image
			double width = reticleCanvas.ActualWidth;
			double height = reticleCanvas.ActualHeight;
			if (_aspectRatio < 1)// this is whether it might stretch
			{
				_reticleHeight = height;
				_reticleWidth = _reticleHeight * _aspectRatio;
			}
			else
			{
				_reticleWidth = width;
				_reticleHeight = _reticleWidth / _aspectRatio;
			}

			_targetAreaWidth = targetCanvas.ActualWidth;
			_targetAreaHeight = targetCanvas.ActualHeight;
			if (_targetAreaWidth < _targetAreaHeight)
			{
				_targetAreaWidth = targetCanvas.ActualHeight;
				_targetAreaHeight = targetCanvas.ActualWidth;
			}

			DrawReticleArea();
		}

		/// <summary>
		/// The target pane is rebuilt at its new size and the recorded and selected colours are
		/// reapplied to the new elements.
		/// </summary>
		private void targetPaneCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			targetCanvas.Children.Clear();
			DrawTargetComponents(e.NewSize.Width, e.NewSize.Height);

			if (_tool.SelectedTarget != null)
			{
				SaveCurrentTarget(_tool.SelectedTarget.Circle);
			}
			else
			{
				SaveCurrentTarget(null);
			}
		}

		/// <summary>
		/// Clears the selection when no calibration is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalibBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// With no calibration selected, the combo box is cleared so that it shows no item.
			if (_tool.SelectedCalibration == null)
			{
				(sender as ComboBox).SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Calibrates the tool and repositions the laser area.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Calibrate_Click(object sender, RoutedEventArgs e)
		{
			// The reticle and laser area are redrawn after the command so that the display shows
			// the tool's state once it has run.
			if (_tool.SelectedCalibration == null)
			{
				return;
			}
			_tool.CalibrateCommand.DoExecute(null);

			DrawReticle();
			DrawReticleArea();
		}

		/// <summary>
		/// Runs the automatic calibration and repositions the laser area.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Calibrate_All_Click(object sender, RoutedEventArgs e)
		{
			if (_tool == null)
			{
				return;
			}
			_tool.AutoCalibrateCommand.DoExecute(null);

			DrawReticle();
			DrawReticleArea();
		}

		/// <summary>
		/// Clears the calibration data in the selected calibration.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClearCalibration_Click(object sender, RoutedEventArgs e)
		{
			// ClearCalibration needs a calibration and at least one target; because targets are
			// numbered from 1, "Target1" then exists and is highlighted after the clear.
			if (_tool.SelectedCalibration == null || _tool.CalibrationTargetElements.Count < 1)
			{
				return;
			}
			_tool.ClearCalibrationCommand.DoExecute(null);

			DrawReticleArea();
			SaveCurrentTarget(_tool.CalibrationTargetElements["Target1"]);
		}

		/// <summary>
		/// Refreshes the connection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Refresh_Click(object sender, RoutedEventArgs e)
		{
			_tool.RefreshConnection();
		}

		/// <summary>
		/// Closes the window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Close_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Toggles one axis flip: the pan is cleared, the zoom centre moves to the canvas centre,
		/// the button's check state is inverted by hand, and the flag named by the button is set.
		/// DrawReticleArea then redraws with the new mapping.
		/// </summary>
		private void toggleButton_Click(Fluent.ToggleButton button)
		{
			translateTransform.X = 0;
			translateTransform.Y = 0;
			scaleTransform.CenterX = reticleCanvas.ActualWidth / 2;
			scaleTransform.CenterY = reticleCanvas.ActualHeight / 2;
			button.IsChecked = !button.IsChecked;
			if (_flipXY)
			{
				if (button.Name == "flipXToggle")
				{
					_flipX = button.IsChecked.Value;
				}
				else
				{
					_flipY = button.IsChecked.Value;
				}
			}
			else
			{
				if (button.Name == "flipXToggle")
				{
					_flipX = button.IsChecked.Value;
				}
				else
				{
					_flipY = button.IsChecked.Value;
				}
			}
			DrawReticleArea();
		}

		/// <summary>
		/// The clickable rectangle named "xToggleRect" flips X; any other sender flips Y.
		/// </summary>
		private void flipBtn_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if ((sender as Rectangle).Name == "xToggleRect")
			{
				toggleButton_Click(flipXToggle);
			}
			else
			{
				toggleButton_Click(flipYToggle);
			}
		}

		/// <summary>
		/// Toggles the 90-degree rotation of the reticle view. Any checked axis flip is first
		/// undone through toggleButton_Click, because that method inverts the check state and
		/// resets the flag.
		/// </summary>
		private void flip_Click(Fluent.ToggleButton button)
		{
			// un-highlight the other flip button
			if (flipXToggle.IsChecked.Value)
			{
				toggleButton_Click(flipXToggle);
			}
			if (flipYToggle.IsChecked.Value)
			{
				toggleButton_Click(flipYToggle);
			}

			// highlight only the chosen flip button
			button.IsChecked = !button.IsChecked;

			// rotate the tranform
			rotateTransform.CenterX = reticleCanvas.ActualWidth / 2;
			rotateTransform.CenterY = reticleCanvas.ActualHeight / 2;

			_flipXY = !_flipXY;
			if (button.IsChecked.Value)
			{
				rotateTransform.Angle = 90;
			}
			else
			{
				rotateTransform.Angle = 0;
			}

			// The axis indicator colours and labels are swapped so that they describe the rotated
			// view.
			if (_flipXY)
			{
				yLine1.Stroke = Brushes.Red;
				yLine2.Stroke = Brushes.Red;
				yLine3.Stroke = Brushes.Red;
				xLine1.Stroke = Brushes.DarkGreen;
				xLine2.Stroke = Brushes.DarkGreen;
				xLine3.Stroke = Brushes.DarkGreen;
				xText.Foreground = Brushes.DarkGreen;
				yText.Foreground = Brushes.Red;
				xText.Text = "X+";
				yText.Text = "Y-";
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
				yText.Text = "Y+";
				xText.Text = "X-";
			}

		}

		private void rotateBtn_MouseDown(object sender, MouseButtonEventArgs e)
		{
			flip_Click(flipXYToggle);
		}

		/// <summary>
		/// Gets the size of the string TextBlock
		/// </summary>
		/// <param name="c"></param>
		/// <returns>Size of string represented with the TextBlock c</returns>
		Size MeasureString(TextBlock c)
		{
			// The text is measured with the TextBlock's own font and the window's DPI scale, so
			// the width matches the rendered label.
			var formattedText = new FormattedText(
				c.Text,
				System.Globalization.CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface(c.FontFamily, c.FontStyle, c.FontWeight, c.FontStretch),
				c.FontSize,
				Brushes.Black,
				VisualTreeHelper.GetDpi(this).PixelsPerDip);

			return new Size(formattedText.Width, formattedText.Height);
		}

		/// <summary>
		/// Sets the tool's cursor position
		/// Draws the reticle at that position
		/// </summary>
		/// <param name="mousePt"></param>
		public void UpdateReticlePositionValue(Point mousePt)
		{
			// Pixels are converted, and clamped, to the laser range before the tool's cursor is
			// set; the reticle itself is redrawn by the callers.
			Point p = PixelsToLaser(mousePt);
			_tool.SetCursor((float)p.X, (float)p.Y, false);
		}

		/// <summary>
		/// Converts the laser coordinate to pixels
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public Point LaserToPixels(Point p)
		{
			Point pt = new Point();
			double xLaserLeft = laser3DPoint0X;
			double xLaserRight = laser3DPoint1X;
			double yLaserTop = laser3DPoint0Y;
			double yLaserBottom = laser3DPoint1Y;
			// A flip swaps the ends of the range, so the same formula mirrors the axis.
			if (_flipX)
			{
				xLaserLeft = laser3DPoint1X;
				xLaserRight = laser3DPoint0X;
			}

			if (_flipY)
			{
				yLaserTop = laser3DPoint1Y;
				yLaserBottom = laser3DPoint0Y;
			}

			// Laser X is mapped linearly across the area width from its left edge. With width 450
			// and left edge 100, laser X 0 gives (0 + 2100) / 4200 * 450 + 100 = 325, and with X
			// flipped laser X 2100 gives 100.
			pt.X = (p.X - xLaserLeft) / (xLaserRight - xLaserLeft) * _reticleWidth + _reticleGrowingAreaLeft;
			pt.Y = (p.Y - yLaserTop) / (yLaserBottom - yLaserTop) * (_reticleHeight + _reticleGrowingAreaTop);

			return pt;
		}

		/// <summary>
		/// Converts the pixel coordinate to the laser coordinate
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public Point PixelsToLaser(Point p)
		{
			Point pt = new Point();
			double xLaserLeft = laser3DPoint0X;
			double xLaserRight = laser3DPoint1X;
			double yLaserTop = laser3DPoint0Y;
			double yLaserBottom = laser3DPoint1Y;
			if (_flipX)
			{
				xLaserLeft = laser3DPoint1X;
				xLaserRight = laser3DPoint0X;
			}

			if (_flipY)
			{
				yLaserTop = laser3DPoint1Y;
				yLaserBottom = laser3DPoint0Y;
			}

			// Inverse of LaserToPixels for X: pixel 325 with left edge 100 and width 450 gives
			// (225 / 450) * 4200 - 2100 = 0.
			pt.X = (p.X - _reticleGrowingAreaLeft) / _reticleWidth * (xLaserRight - xLaserLeft) + xLaserLeft;
			pt.Y = p.Y / _reticleHeight * (yLaserBottom - yLaserTop) + yLaserTop;

			// Clicks outside the area are clamped to the laser range; the bounds are ordered first
			// because a flip reverses the ends.
			pt.X = Clamp(pt.X, xLaserLeft < xLaserRight ? xLaserLeft : xLaserRight, xLaserLeft < xLaserRight ? xLaserRight : xLaserLeft);
			pt.Y = Clamp(pt.Y, yLaserTop < yLaserBottom ? yLaserTop : yLaserBottom, yLaserTop < yLaserBottom ? yLaserBottom : yLaserTop);

			return pt;
		}

		/// <summary>
		/// Zooms the Scale Transform of the reticle (ticks)
		/// </summary>
		/// <param name="delta"></param>
		void zoomReticle(float delta)
		{
			// Zooms about the pointer by 10 percent per wheel step, clamped between 1 and
			// scaleFactor, with Y following X. From 1, 21 upward steps reach the 7 limit.
			Point mousePosition = System.Windows.Input.Mouse.GetPosition(reticleCanvas);
			scaleTransform.CenterX = mousePosition.X;
			scaleTransform.CenterY = mousePosition.Y;
			if (delta > 0)
			{
				scaleTransform.ScaleX *= 1.1f;
				if (scaleTransform.ScaleX > scaleFactor)
				{
					scaleTransform.ScaleX = scaleFactor;
				}
			}
			else
			{
				scaleTransform.ScaleX *= 0.9f;
				if (scaleTransform.ScaleX < 1)
				{
					scaleTransform.ScaleX = 1;
				}
			}
			scaleTransform.ScaleY = scaleTransform.ScaleX;
		}

		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Up)
			{
				Point p = new Point(_laserReticlePosition.X, _laserReticlePosition.Y + 10);
				UpdateReticlePositionValue(p);
			}
		}

		/// <summary>
		/// The arrow buttons move the reticle by one screen pixel, converted to laser units and
		/// truncated to an integer. In the rotated view the screen's up direction runs along laser
		/// X, so X is changed instead of Y.
		/// </summary>
		private void MoveUp(object sender, RoutedEventArgs e)
		{
			Point p = LaserToPixels(new Point(_tool.CursorX, _tool.CursorY));
			if (_flipXY)
			{
				p.X--;
				var newPoint = PixelsToLaser(p);
				_tool.CursorX = (int)newPoint.X;
				DrawReticle();
			}
			else
			{
				p.Y--;
				var newPoint = PixelsToLaser(p);
				_tool.CursorY = (int)newPoint.Y;
				DrawReticle();
			}
		}

		/// <summary>
		/// In the rotated view, right on screen runs along decreasing pixel Y.
		/// </summary>
		private void MoveRight(object sender, RoutedEventArgs e)
		{
			Point p = LaserToPixels(new Point(_tool.CursorX, _tool.CursorY));
			if (_flipXY)
			{
				p.Y--;
				var newPoint = PixelsToLaser(p);
				_tool.CursorY = (int)newPoint.Y;
				DrawReticle();
			}
			else
			{
				p.X++;
				var newPoint = PixelsToLaser(p);
				_tool.CursorX = (int)newPoint.X;
				DrawReticle();
			}
		}

		/// <summary>
		/// Moves down on screen: pixel Y grows, or pixel X grows in the rotated view.
		/// </summary>
		private void MoveDown(object sender, RoutedEventArgs e)
		{
			Point p = LaserToPixels(new Point(_tool.CursorX, _tool.CursorY));
			if (_flipXY)
			{
				p.X++;
				var newPoint = PixelsToLaser(p);
				_tool.CursorX = (int)newPoint.X;
				DrawReticle();
			}
			else
			{
				p.Y++;
				var newPoint = PixelsToLaser(p);
				_tool.CursorY = (int)newPoint.Y;
				DrawReticle();
			}
		}

		/// <summary>
		/// Moves left on screen: pixel X shrinks, or pixel Y grows in the rotated view.
		/// </summary>
		private void MoveLeft(object sender, RoutedEventArgs e)
		{
			Point p = LaserToPixels(new Point(_tool.CursorX, _tool.CursorY));
			if (_flipXY)
			{
				p.Y++;
				var newPoint = PixelsToLaser(p);
				_tool.CursorY = (int)newPoint.Y;
				DrawReticle();
			}
			else
			{
				p.X--;
				var newPoint = PixelsToLaser(p);
				_tool.CursorX = (int)newPoint.X;
				DrawReticle();
			}
		}
	}
}
