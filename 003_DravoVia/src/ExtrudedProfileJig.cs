/*
 * Runs an interactive tool that picks a start and an end point on a working plane and previews a
 * profile extruded between them. Mouse moves project the cursor onto DrawingPlane, may move the
 * plane's origin to the surface under the cursor, and rebuild the preview in the jig's layer.
 * Clicks record _mouseLocation, which was set by the last move unless snapping to a line. The
 * second recorded point ends the jig. GenerateGeometry is static, so other code can build the same
 * extruded mesh and label without running the jig.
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
    public class ExtrudedProfileJig : JigBase
    {
        /// <summary>
        /// Picked points: index 0 is the start and the last entry is the end. They are cleared on
        /// each Start.
        /// </summary>
        private readonly List<XcVector3> _drawingPoints = new List<XcVector3>();
        /// <summary>
        /// Cross-section extruded by GenerateGeometry. This class only reads it, so the caller
        /// fills it, and Start does not clear it.
        /// </summary>
        private readonly List<XcVector3> _profilePoints = new List<XcVector3>();
        /// <summary>
        /// Shared between OnMouseMove, which sets it from the plane intersection, and OnMouseClick,
        /// which records it.
        /// </summary>
        private XcVector3 _mouseLocation;
        private XcPlane _drawingPlane;
        private bool _drawOutline = false;
        private bool _hitTestingEnabled = true;
        private bool _drawUnder = false;
        public string DisplayText;
        public bool SnapToLines;
        public XcColor DrawColor = XcColor.Gray;
        /// <summary>
        /// When true, clicks record no point and the preview stays between the first and last
        /// existing points instead of following the cursor.
        /// </summary>
        private bool _isLocked = false;
        /// <summary>
        /// Lines whose hit points were used as clicks while SnapToLines is on.
        /// </summary>
        private readonly List<XcLine> _lines = new List<XcLine>();
        /// <summary>
        /// When set, the previewed end point takes the Z of the start point.
        /// </summary>
        public bool UniformZ;

        /// <summary>
        /// the profile points to extrude
        /// </summary>
        public List<XcVector3> ProfilePoints { get { return _profilePoints; } }

        /// <summary>
        /// the points picked for the extruded profile
        /// </summary>
        public List<XcVector3> DrawingPoints { get { return _drawingPoints; } }

        /// <summary>
        /// the plane to draw on
        /// </summary>
        public XcPlane DrawingPlane
        {
            get { return _drawingPlane; }
            set { _drawingPlane = value; }
        }

        public bool DrawOutline
        {
            get { return _drawOutline; }
            set { _drawOutline = value; }
        }

        public bool HitTestingEnabled
        {
            get { return _hitTestingEnabled; }
            set { _hitTestingEnabled = value; }
        }

        /// <summary>
        /// Whether to draw on the end coordinate
        /// </summary>
        public bool IsLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        public bool DrawUnder
        {
            get { return _drawUnder; }
            set { _drawUnder = value; }
        }

        public List<XcLine> Lines { get { return _lines; } }


        public ExtrudedProfileJig(MainWindowViewModel mainVM) : base(mainVM)
        {
        }


        public override void Start()
        {

			_mainVM.SetCursor(System.Windows.Input.Cursors.Cross, false);
			// Clears earlier picks before base.Start, so each run starts with no start point.
			DrawingPoints.Clear();
            Lines.Clear();
            base.Start();
        }

		/// <summary>
		/// Ends this instance.
		/// </summary>
		public override void End()
        {
            _mainVM.SetCursor(Cursors.Arrow, false);
            base.End();
        }

		/// <summary>
		/// gets the Start Point
		/// </summary>
		public XcVector3? StartPoint
        {
            // Returns null until a point has been picked.
            get { return DrawingPoints.Any() ? DrawingPoints[0] : (XcVector3?)null; }
        }

		/// <summary>
		/// gets the End Point
		/// </summary>
		public XcVector3? EndPoint
        {
            // Needs at least two points, so with only the start picked this returns null rather
            // than the start again.
            get { return DrawingPoints.Count > 1 ? DrawingPoints.Last() : (XcVector3?)null; }
        }

		/// <summary>
		/// Raises the mouse click event.
		/// </summary>
		/// <param name="x">An integer to pass for X.</param>
		/// <param name="y">An integer to pass for Y.</param>
		/// <param name="changedButton">Changed button.</param>
		/// <param name="clickCount">Click count.</param>
		public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Only left clicks on a set plane count.
            if (DrawingPlane == null || changedButton != MouseButton.Left)
                return;

            HitInfo hitInfo = _mainVM.ViewManager.MouseOverHit;
            // With snapping on, a click counts only when the hit two levels down the InnerHitInfo
            // chain is an XcLine. The line's hit point then replaces the projected cursor
            // location, and any other click is ignored.
            if (SnapToLines)
            {
                if (hitInfo!=null &&
                    hitInfo.InnerHitInfo != null &&
                    hitInfo.InnerHitInfo.InnerHitInfo != null)
                {
                    XcLine line = hitInfo.InnerHitInfo.InnerHitInfo.Geometry as XcLine;
                    if (line != null)
                    {
                        _mouseLocation = hitInfo.HitPoint;
                        Lines.Add(line);
                    }
                    else return;
                }
                else return;
            }
            if (!_isLocked)
                DrawingPoints.Add(_mouseLocation);

            // The second point completes the pick. End (JigBase) removes the layer and may restart
            // the jig if Continuous is set.
            if (DrawingPoints.Count > 1)
                End();

        }

		/// <summary>
		/// Raises the mouse move event.
		/// </summary>
		/// <param name="x">integer to pass for X.</param>
		/// <param name="y">integer to pass for Y.</param>
		/// <param name="delta">Delta.</param>
		/// <param name="left">Left.</param>
		/// <param name="right">Right.</param>
		/// <param name="middle">Middle.</param>
		/// <param name="isTouchEvent">If set to <c>true</c> is touch event.</param>
		public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (DrawingPlane == null)
                return;

            XcRay mouseRay = _mainVM.Scene.ActiveCamera.GetRay(x, y);
            // The preview is rebuilt from scratch on every move.
            this.Layer.Clear();

            // shoot a ray at the plane and get its location
            XcVector3[] corners = DrawingPlane.GetCornerPoints();
            float distance = 0f;
            GeomUtils.isect_ray_plane_v3(mouseRay.Origin, mouseRay.Direction,
                corners[0], corners[1], corners[2], ref distance, false);
            // The projected point is origin + direction × distance. For example, origin (0,0,10),
            // direction (0,0,-1) and distance 10 give (0,0,0).
            _mouseLocation = (mouseRay.Origin + (mouseRay.Direction * distance));

            if (_hitTestingEnabled)
            {
                // get the mouseover location
                var mouseOverHit = _mainVM.ViewManager.MouseOverHit;
                if (mouseOverHit != null &&
                    _mainVM.ActiveDoc != null &&
                    mouseOverHit.Geometry != null &&
                    _mainVM.ActiveDoc.GetEntity(mouseOverHit.Geometry) != null)
                {
                    // Moves the plane to the hit point when the cursor is over a document entity.
                    // Otherwise the origin follows the cursor at Z = 0, so the next move's
                    // intersection uses the updated plane.
                    DrawingPlane.Origin = _mainVM.ViewManager.MouseOverHit.HitPoint;
                }
                else
                {
                    DrawingPlane.Origin = new XcVector3(_mouseLocation.X, _mouseLocation.Y, 0);
                }
            }

            if (DrawingPoints.Any() && Keyboard.IsKeyDown(Key.LeftShift) ||
                Keyboard.IsKeyDown(Key.RightShift))
            {
                // Snapping is anchored to the start point. If none exists, the method returns
                // before building a preview or refreshing.
                var snapPoint = DrawingPoints.Count != 0 ? DrawingPoints[0] : (XcVector3?) null;
                if (snapPoint == null)
                {
                    return;
                }

                _mouseLocation = LaserUtils.GetSnapToPoint(_mouseLocation, DrawingPlane.Normal, snapPoint.Value);
            }

            if (DrawingPoints.Any())
            {
                // Locked preview: it spans the recorded first and last points, and the cursor
                // position does not affect it.
                if (_isLocked)
                {
                    if (UniformZ) _mouseLocation.Z = DrawingPoints[0].Z;
                    var startLocation = DrawingPoints[0];
                    var endLocation = DrawingPoints.Last();
                    var group = GenerateGeometry(_mainVM, DisplayText, startLocation, endLocation, _profilePoints, DrawColor, _drawOutline, _drawUnder);
                    Layer.Geometry.Add(group);
                }
                else
                {
                    if (UniformZ) _mouseLocation.Z = DrawingPoints[0].Z;
                    var startLocation = DrawingPoints[0];
                    var endLocation = _mouseLocation;
                    var group = GenerateGeometry(_mainVM, DisplayText, startLocation, endLocation, _profilePoints, DrawColor, _drawOutline, _drawUnder);
                    Layer.Geometry.Add(group);
                }
            }


            _mainVM.Refresh();
        }

        /// <summary>
        /// Creating an extrusion through procedural geometry
        /// </summary>
        public static XcGeometryGroup GenerateGeometry(MainWindowViewModel mainVM, string displayText, XcVector3 startLocation, XcVector3 endLocation,
            List<XcVector3> profilePoints, XcColor color, bool outlined, bool drawUnder)
        {
            var group = new XcGeometryGroup();

            // depth = 0.3048 and textOffset = 0.1524. These set the label's height above the run
            // and its offset along its down direction.
            const float depth = 0.6096f / 2f;
            const float textOffset = depth / 2f;

            XcVector3 diffVect = endLocation - startLocation;
            // z is the unit run direction and height its length. For example, start (0,0,0) and
            // end (3,4,0) give z = (0.6,0.8,0) and height 5.
            XcVector3 z = diffVect.Normalized();
            float height = diffVect.Length;

            // NaNs cannot be passed
            if (GeomUtils.IsVectorNaN(z) || height == 0 ||
                GeomUtils.VectorEquals(XcVector3.UnitZ, z))
                return group;

            // calculate rotation matrix
            XcMatrix rotationMatrix = XcMatrix.CreateRotationZ((float)Math.PI / 2);
            // right is z turned a quarter turn about the Z axis. For a horizontal run, crossing z
            // with it gives a vertical x, which orients the profile.
            var right = XcVector3.TransformVector(z, rotationMatrix);
            XcVector3 x = XcVector3.Cross(z, right);
            if (GeomUtils.IsVectorNaN(x))
                x = XcVector3.UnitZ;

            // The profile is swept from startLocation along z for height units, using x as the
            // profile's reference direction.
            var extrudedMesh = Modeller.CreateExtrudedMesh(profilePoints, startLocation, z, x, height, drawUnder);
            extrudedMesh.GetWingedEdgeData();

            if (outlined)
            {
                extrudedMesh.ShadingMode = eShadingMode.Wireframe;
            }
            else
            {
                extrudedMesh.ShadingMode = eShadingMode.Flat;
            }
            extrudedMesh.DrawColor = color;
            group.Geometry.Add(extrudedMesh);


            if (displayText != null)
            {
                var textTop = new XcText3d(displayText);
                GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, textTop, mainVM.Settings);
                // The text reads along the run (reversed) and its down direction is right, so it
                // lies across the extrusion.
                textTop.DirectionRight = -z.Normalized();
                textTop.DirectionDown = right;
                textTop.Position = new XcVector3(((endLocation + startLocation) * 0.5f).X,
                    ((endLocation + startLocation) * 0.5f).Y,
                    ((endLocation + startLocation) * 0.5f).Z + depth * 6.5f);
                textTop.Text = displayText;
                textTop.TextHeightMultiplier = 2;
                group.Geometry.Add(textTop);
                // The group's highlight color is set only when there is a label.
                group.HighlightColor = mainVM.Settings.UserSettings.SelectedItemColor;

                textTop.Center();
                // Label color is the extrusion color lightened by 75 per channel.
                textTop.DrawColor = new XcColor(color.R + 75, color.G + 75, color.B + 75);
                DimensionBuilder.SetTextOrientation(textTop, mainVM.Scene.ActiveCamera);
                // Applied after Center and SetTextOrientation, so the 0.4572 shift (depth +
                // textOffset) follows the final down direction.
                textTop.Position += new XcVector3(textTop.DirectionDown * (depth + textOffset));
            }

            return group;

        }

    }
}
