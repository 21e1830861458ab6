/*
 * Builds a flat grid of lines as a single XcLines child of the group. Every shape setter sets
 * NeedsRebuild, and the Width, Length and count setters also recompute the cell sizes. OnRebuild,
 * run through Rebuild, refills the child with point pairs: first the lines along LengthDirection,
 * then those along WidthDirection.
 */
namespace DravoVia.Geometry
{
    public class XcRectangleGrid3d : XcRebuildableGeometry
    {
        public XcVector3 Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
                NeedsRebuild = true;
            }
        }
        private XcVector3 _position = new XcVector3(0, 0, 0);

        public XcVector3 WidthDirection
        {
            get
            {
                return _widthDirection;
            }
            set
            {
                _widthDirection = value;
                NeedsRebuild = true;
            }
        }
        XcVector3 _widthDirection = new XcVector3(1, 0, 0);

        public XcVector3 LengthDirection
        {
            get
            {
                return _lengthDirection;
            }
            set
            {
                _lengthDirection = value;
                NeedsRebuild = true;
            }
        }
        private XcVector3 _lengthDirection = new XcVector3(0, 1, 0);

        public float Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                // Cell width is Width divided by RectanglesWide in float arithmetic, so a count of
                // zero gives infinity rather than an exception; the defaults 20 and 20 give 1.
                _rectangleWidth = _width / _rectanglesWide;
                NeedsRebuild = true;
            }
        }
        private float _width = 20;

        public float Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;
                _rectangleLength = _length / _rectanglesLong;
                NeedsRebuild = true;
            }
        }
        private float _length = 20;

        public float Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
                NeedsRebuild = true;
            }
        }
        private float _thickness = 1;

        public int RectanglesWide
        {
            get
            {
                return _rectanglesWide;
            }
            set
            {
                _rectanglesWide = value;
                _rectangleWidth = _width / _rectanglesWide;
                NeedsRebuild = true;
            }
        }
        private int _rectanglesWide = 20;

        public int RectanglesLong
        {
            get
            {
                return _rectanglesLong;
            }
            set
            {
                _rectanglesLong = value;
                _rectangleLength = _length / _rectanglesLong;
                NeedsRebuild = true;
            }
        }
        private int _rectanglesLong = 20;

        private float _rectangleWidth = 1;
        private float _rectangleLength = 1;

        readonly XcLines ln = new();

        public XcRectangleGrid3d()
        {
            // This one child is refilled in place on each rebuild rather than replaced.
            Geometry.Add(ln);
        }

        protected override void OnRebuild()
        {
            ln.Points.Clear();
            // Color and thickness are copied at rebuild time, and changing DrawColor does not set
            // NeedsRebuild, so a new color shows only after the next rebuild.
            ln.DrawColor = DrawColor;
            ln.LineWidthMultiplier = Thickness;

            //generate points for each line
            for (int i = 0; i <= RectanglesWide; i++)
            {
                // The direction vectors are used as given, so a non-unit vector scales both the
                // spacing and the span.
                XcVector3 p = Position + WidthDirection * i * _rectangleWidth;
                XcVector3 q = p + LengthDirection * Length;
                ln.Points.Add(p);
                ln.Points.Add(q);
            }

            // RectanglesLong + 1 lines follow, spaced by the cell length and spanning Width.
            for (int i = 0; i <= RectanglesLong; i++)
            {
                XcVector3 p = Position + LengthDirection * i * _rectangleLength;
                XcVector3 q = p + WidthDirection * Width;
                ln.Points.Add(p);
                ln.Points.Add(q);
            }
        }
    }
}
