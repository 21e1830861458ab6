/*
 * Builds an angle dimension: an arc between two lines that meet at a center point, two dashed
 * leader lines, and a billboard label showing the angle in degrees. Each property setter marks
 * NeedsRebuild, and OnRebuild regenerates the child geometry from the current points, with
 * createArc sampling the arc. HitTest and GetExtents both work from the children and from the arc
 * polyline kept by the last rebuild.
 */
using System;

namespace DravoVia.Geometry
{
    public class XcAngleDimension : XcRebuildableGeometry
    {
        public XcVector3 CenterPoint
        {
            get { return _centerPoint; }
            set { _centerPoint = value; NeedsRebuild = true; }
        }
        public XcVector3 Line1Point
        {
            get { return _line1Point; }
            set { _line1Point = value; NeedsRebuild = true; }
        }
        public XcVector3 Line2Point
        {
            get { return _line2Point; }
            set { _line2Point = value; NeedsRebuild = true; }
        }


        public XcVector3 Arcpoint
        {
            get { return _arcpoint; }
            set { _arcpoint = value; NeedsRebuild = true; }
        }

        public float TextHeight
        {
            get { return _textHeight; }
            set { _textHeight = value; NeedsRebuild = true; }
        }

        public bool UseLargerAngle
        {
            get { return _useLargerAngle; }
            set { _useLargerAngle = value; NeedsRebuild = true; }
        }

        /// <summary>
        /// Measures the angle between the two center-to-point vectors and rotates about their cross
        /// product so the arc lies in their plane. The midpoint of the two line points steers the
        /// arc toward the second line. The angle stays in radians for createArc and only then is
        /// rounded to two decimals in degrees, so 1.5708 becomes 90.
        /// </summary>
        protected override void OnRebuild()
        {
            this.Geometry.Clear();
            var v1 = _centerPoint - Line1Point;
            var v2 = _centerPoint - Line2Point;

            var angle = XcVector3.CalculateAngle(v1, v2);


            var axis = XcVector3.Cross(v1, v2);
            var mid = GetMidpoint(Line1Point, Line2Point);
            _polyLine = createArc(Line1Point, angle, axis, mid);

            angle = (float)Math.Round(GeomUtils.RadToDeg(angle), 2);

            _polyLine.DrawColor = DrawColor;
            _polyLine.HitTestable = true;

            // The dashed leaders run from the center to the arc's first and last points and are
            // excluded from hit testing.
            XcLine l1 = new XcLine(_centerPoint, _polyLine.Points[0]);
            l1.DrawColor = DrawColor;
            l1.IsDashed = true;
            l1.HitTestable = false;
            XcLine l2 = new XcLine(_centerPoint, _polyLine.Points[_polyLine.Points.Count - 1]);
            l2.DrawColor = DrawColor;
            l2.IsDashed = true;
            l2.HitTestable = false;

            XcText3d text = new XcText3d("\u00b0");
            text.DrawColor = DrawColor;
            text.TextHeight = TextHeight;
            text.Text = angle.ToString() + "\u00b0";
            text.IsBillboard = true;
            // With 33 arc points the label sits at index 16, the middle of the arc.
            text.Position = _polyLine.Points[_polyLine.Points.Count / 2];

            this.Geometry.Add(_polyLine);
            this.Geometry.Add(l1);
            this.Geometry.Add(l2);
            this.Geometry.Add(text);
        }

        /// <summary>
        /// Starts from the direction of linePosition, scaled to the center-to-Arcpoint distance,
        /// and rotates it in 32 equal steps of val / 32, giving 33 points. For a 90 degree angle
        /// each step is about 2.81 degrees. pointies arrives as a position and is turned into a
        /// unit direction from the center.
        /// </summary>
        private XcPolyLine createArc(XcVector3 linePosition, double val, XcVector3 axis, XcVector3 pointies)
        {

            pointies = pointies - _centerPoint;
            pointies.Normalize();

            var v = linePosition - _centerPoint;

            v.Normalize();

            var dist = GeomUtils.Distance(_centerPoint, _arcpoint);
            v *= dist;


            int wedges = 32;
            float angle = Convert.ToSingle(val / wedges);

            // Both rotation senses are tried for one step, and the one whose result makes the
            // smaller angle with the midpoint direction is kept. This makes the arc sweep toward
            // the second line instead of away from it.
            XcMatrix m = XcMatrix.CreateFromAxisAngle(axis, angle);
            XcMatrix m1 = XcMatrix.CreateFromAxisAngle(axis, -angle);
            var t = XcVector3.TransformVector(v, m);
            var t1 = XcVector3.TransformVector(v, m1);

            var a = XcVector3.CalculateAngle(t, pointies);
            var a1 = XcVector3.CalculateAngle(t1, pointies);


            XcMatrix choosen;
            if (a < a1)
            {
                choosen = m;
            }
            else
            {
                choosen = m1;
            }

            XcPolyLine line = new XcPolyLine();

            for (int i = 0; i <= wedges; i++)
            {
                // Each point is the current offset plus the center, added before rotating, so the
                // first point lies on the first line.
                line.Points.Add(v + _centerPoint);
                v = XcVector3.TransformVector(v, choosen);
            }


            return line;
        }

        /// <summary>
        /// Tests only hit-testable children and returns one HitInfo naming this dimension and
        /// carrying the nearest child hit. On a distance tie the earlier child is kept, and null
        /// means no child was hit.
        /// </summary>
        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo hi = null;
            foreach (var item in this.Geometry)
            {
                if (item.HitTestable)
                {
                    var h = item.HitTest(x, y, ray, transformUtils);
                    if (h != null)
                    {
                        if (hi == null)
                        {
                            hi = new HitInfo();
                            hi.Geometry = this;
                            hi.InnerHitInfo = h;
                            hi.Distance = h.Distance;
                            hi.HitPoint = h.HitPoint;

                        }
                        else
                        {
                            if (h.Distance < hi.Distance)
                            {
                                hi.InnerHitInfo = h;
                                hi.Distance = h.Distance;
                                hi.HitPoint = h.HitPoint;
                            }
                        }
                    }
                }
            }

            return hi;
        }

        /// <summary>
        /// Averages the two points component by component.
        /// </summary>
        private static XcVector3 GetMidpoint(XcVector3 v1, XcVector3 v2)
        {
            XcVector3 startPoint = new XcVector3();
            startPoint.X = (v1.X + v2.X) / 2;
            startPoint.Y = (v1.Y + v2.Y) / 2;
            startPoint.Z = (v1.Z + v2.Z) / 2;
            return startPoint;
        }

        /// <summary>
        /// The bounds cover the center point and the arc's points. With useTransform the center
        /// goes through Transform, and the arc computes its own extents with the same flag.
        /// </summary>
        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents xcExtents = new XcExtents();
            if (useTransform)
            {
                xcExtents.AddPoint(XcVector3.TransformPosition(_centerPoint, Transform));
                xcExtents.AddPoints(_polyLine.GetExtents(useTransform).GetPoints());
            }
            else
            {
                xcExtents.AddPoint(_centerPoint);
                xcExtents.AddPoints(_polyLine.GetExtents(useTransform).GetPoints());
            }

            return xcExtents;
        }
        private XcVector3 _centerPoint;
        private XcVector3 _line1Point;
        private XcVector3 _line2Point;
        private XcVector3 _arcpoint;
        private XcPolyLine _polyLine;
        /// <summary>
        /// Default label height, used until TextHeight is set.
        /// </summary>
        private float _textHeight = 0.1f;

        private bool _useLargerAngle = false;
    }
}
