/*
 * Builds an axis triad of three colored lines from Position along DirectionX, DirectionY and
 * DirectionZ, plus a small point set past each line tip laid out in the screen plane.
 * UpdateCameraParameters must run before a rebuild so that the screen right and up vectors and the
 * world length matching PixelLineLength are current. OnRebuild then clears Geometry and adds the
 * three lines followed by the three point sets.
 */
namespace DravoVia.Geometry
{
    public class XcAxis : XcRebuildableGeometry
    {
        public XcVector3 Position { get { return position; } set { position = value; } }
        /// <summary>
        /// Desired on-screen length of each axis in pixels; it becomes a world length only when
        /// UpdateCameraParameters runs.
        /// </summary>
        public float PixelLineLength { get { return pixelLineLength; } set { pixelLineLength = value; } }
        public XcVector3 DirectionX { get { return directionX; } set { directionX = value; } }
        public XcVector3 DirectionY { get { return directionY; } set { directionY = value; } }
        public XcVector3 DirectionZ { get { return directionZ; } set { directionZ = value; } }

        /// <summary>
        /// Screen right direction in world space.
        /// Local value handled in UpdateCameraParameters.
        /// </summary>
        private XcVector3 right = XcVector3.UnitX;

        /// <summary>
        /// Negated screen up direction in world space.
        /// Local value handled in UpdateCameraParameters.
        /// </summary>
        private XcVector3 up = -XcVector3.UnitY;

        /// <summary>
        /// Length of axis in world space units.
        /// Local value handled in UpdateCameraParameters.
        /// </summary>
        private float worldScaleLength = 10f;

        private XcVector3 position = XcVector3.Zero;
        private float pixelLineLength = 40f;
        private XcVector3 directionX = XcVector3.UnitX;
        private XcVector3 directionY = XcVector3.UnitY;
        private XcVector3 directionZ = XcVector3.UnitZ;

        public XcAxis() : base()
        {
            // OnRebuild reads fields that UpdateCameraParameters changes without going through any
            // property, so the base-class rebuild flag is switched on here.
            this.AlwaysRebuild = true;
        }

        /// <summary>
        /// Update right up world scales.
        /// </summary>
        public void UpdateCameraParameters(XcCamera camera)
        {
            right = camera.GetViewRightDirection();
            // Stored negated, matching the field's default of -UnitY; OnRebuild negates it again
            // wherever it needs screen up.
            up = -camera.GetViewUpDirection();

            float worldToScreenScale = camera.GetWorldToScreenScale();
            // Converts pixels to world units. With PixelLineLength 40 and a scale of 4 pixels per
            // world unit, each axis is 10 world units long, so its pixel length stays the same as
            // the camera zooms.
            worldScaleLength = this.PixelLineLength / worldToScreenScale;
        }
		/// <summary>
		/// Rebuild supplied geometry
		/// </summary>
		protected override void OnRebuild()
		{
            this.Geometry.Clear();

            XcLine lineX = new XcLine();
            lineX.StartPoint = Position;
            lineX.EndPoint = Position + DirectionX * worldScaleLength;
            lineX.DrawColor = XcColor.Red;
            lineX.LineWidthMultiplier = 4f;

            XcLine lineY = new XcLine();
            lineY.StartPoint = Position;
            lineY.EndPoint = Position + DirectionY * worldScaleLength;
            lineY.DrawColor = XcColor.Green;
            lineY.LineWidthMultiplier = 4f;

            XcLine lineZ = new XcLine();
            lineZ.StartPoint = Position;
            lineZ.EndPoint = Position + DirectionZ * worldScaleLength;
            lineZ.DrawColor = XcColor.Blue;
            lineZ.LineWidthMultiplier = 4f;      
            
            this.Geometry.Add(lineX);
            this.Geometry.Add(lineY);
            this.Geometry.Add(lineZ);

            // One tenth of the axis length is the unit for the point offsets. A 10-unit axis gives
            // 1, so each set's center lies 3 units past its line tip.
            float shortAxisLengthScale = worldScaleLength / 10;
            // These locals flip the stored vectors: local right points screen left and local up
            // points screen up. Mixing field and local versions places points on both sides of a
            // center.
            XcVector3 right = -this.right;
            XcVector3 up = -this.up;

            XcLines xLines = new XcLines();
            XcVector3 shortLineXStart = lineX.EndPoint + DirectionX * 3 * shortAxisLengthScale;
            // Each point is one unit sideways and two units vertically from the center. The
            // offsets are built only from screen vectors, so the marks face the camera whatever
            // the axis direction.
            xLines.Points.Add(shortLineXStart + right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            xLines.Points.Add(shortLineXStart + this.right * shortAxisLengthScale + this.up * 2 * shortAxisLengthScale);
            xLines.Points.Add(shortLineXStart + right * shortAxisLengthScale + this.up * 2 * shortAxisLengthScale);
            xLines.Points.Add(shortLineXStart + this.right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            xLines.DrawColor = XcColor.Red;

            XcLines yLines = new XcLines();
            XcVector3 shortLineYStart = lineY.EndPoint + DirectionY * 3 * shortAxisLengthScale;
            yLines.Points.Add(shortLineYStart + right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            // The Y set repeats the center point several times. Its last point lies two units from
            // the center along the stored negated up vector, that is, below the center on screen.
            yLines.Points.Add(shortLineYStart);
            yLines.Points.Add(shortLineYStart + this.right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            yLines.Points.Add(shortLineYStart);
            yLines.Points.Add(shortLineYStart);
            yLines.Points.Add(shortLineYStart + this.up * 2 * shortAxisLengthScale);
            yLines.DrawColor = XcColor.Green;

            XcLines zLines = new XcLines();
            XcVector3 shortLineZStart = lineZ.EndPoint + DirectionZ * 3 * shortAxisLengthScale;
            zLines.Points.Add(shortLineZStart + right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            zLines.Points.Add(shortLineZStart + this.right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            zLines.Points.Add(shortLineZStart + this.right * shortAxisLengthScale + up * 2 * shortAxisLengthScale);
            zLines.Points.Add(shortLineZStart + right * shortAxisLengthScale + this.up * 2 * shortAxisLengthScale);
            zLines.Points.Add(shortLineZStart + right * shortAxisLengthScale + this.up * 2 * shortAxisLengthScale);
            zLines.Points.Add(shortLineZStart + this.right * shortAxisLengthScale + this.up * 2 * shortAxisLengthScale);
            zLines.DrawColor = XcColor.Blue;

            // The point sets go after the three lines, so Geometry holds the lines at indices 0–2
            // and the sets at 3–5.
            this.Geometry.Add(xLines);
            this.Geometry.Add(yLines);
            this.Geometry.Add(zLines);
        }
    }
}
