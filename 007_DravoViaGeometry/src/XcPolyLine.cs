/*
 * Stores an ordered list of points forming a polyline, with a width multiplier and a dashed flag
 * for drawing. Transform is applied on the fly by GetExtents and HitTest, while TransformBy bakes
 * a matrix into the stored points. GetNormal derives a plane normal from the whole loop of points.
 * HitTest walks the segments and returns the first one picked within a pixel tolerance of the
 * cursor.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace DravoVia.Geometry
{
    public class XcPolyLine : XcGeometry
    {
        public List<XcVector3> Points { get { return _points; } }
        List<XcVector3> _points = new List<XcVector3>();

        public float LineWidthMultiplier
        {
            get
            {
                return _lineWidthMultiplier;
            }
            set
            {
                _lineWidthMultiplier = value;
            }
        }
        private float _lineWidthMultiplier = 1;

        public bool IsDashed
        {
            get
            {
                return _isDashed;
            }
            set
            {
                _isDashed = value;
            }
        }
        private bool _isDashed;

        /// <summary>
        /// Returns whether first point == last point
        /// </summary>
        public bool IsClosed()
        {
            // At least three points are needed, so a two-point line whose ends coincide does not
            // count as closed.
            return _points.Count > 2 &&
                GeomUtils.VectorEquals(_points.First(), _points.Last());
        }

        public void Reverse()
        {
            _points.Reverse();
        }

        /// <summary>
        /// This is Newell's method, summing over every edge including the wrap from the last point
        /// to the first: the counterclockwise square (0,0,0),(1,0,0),(1,1,0),(0,1,0) sums to
        /// (0,0,2), which normalizes to (0,0,1).
        /// </summary>
        public XcVector3 GetNormal()
        {
            //https://stackoverflow.com/questions/6989100/sort-points-in-clockwise-order/6989383#6989383
            XcVector3 output = new();
            for (int i = 0; i < _points.Count; i++)
            {
                XcVector3 current = _points[i];
                XcVector3 next = _points[(i + 1) % _points.Count];
                output.X += (current.Y - next.Y) * (current.Z + next.Z);
                output.Y += (current.Z - next.Z) * (current.X + next.X);
                output.Z += (current.X - next.X) * (current.Y + next.Y);
            }

            return output.Normalized();
        }

		/// <summary>
		/// Rewrites the stored points in place, whereas Transform leaves them untouched.
		/// </summary>
		public void TransformBy(XcMatrix mat)
        {
            for (int i = 0; i < _points.Count; i++)
            {
                _points[i] = XcVector3.TransformPosition(_points[i], mat);
            }
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents extants = new();

            foreach (var pt in _points)
            {
                if (useTransform)
                {
                    XcVector3 transformed = XcVector3.TransformPosition(pt, Transform);
                    extants.AddPoint(transformed);
                }
                else
                {
                    extants.AddPoint(pt);
                }
            }

            return extants;
        }

        /// <summary>
        /// Copies DrawColor, Transform and the points; LineWidthMultiplier and IsDashed keep their
        /// defaults in the clone.
        /// </summary>
        public XcPolyLine Clone()
        {
            XcPolyLine clone = new XcPolyLine();
            clone.DrawColor = DrawColor;
            clone.Transform = Transform;
            foreach (XcVector3 pt in _points)
            {
                clone.Points.Add(pt);
            }

            return clone;
        }

        public override HitInfo HitTest(
            int x, int y, XcRay ray, ITransformUtils transUtils)
        {
            HitInfo result = null;

            // Segments run between consecutive points; with fewer than two points the loop is
            // skipped and null is returned.
            for (int i = 1; i < _points.Count; i++)
            {
                XcVector3 a = _points[i - 1];
                XcVector3 b = _points[i];

                if (Transform != XcMatrix.Identity)
                {
                    a = XcVector3.TransformPosition(a, Transform);
                    b = XcVector3.TransformPosition(b, Transform);
                }

                //only go onward if the line is within the pick radius
                XcExtents ext = new();
                // The pick radius in world units pads a box around the segment's endpoints, giving
                // a cheap ray test before the exact one.
                XcVector3 pickRadius = new XcVector3(
                    transUtils.PixelsToMeters(
                        HitInfo.MinimumLinePickPixelDistance));
                ext.AddPoint(a - pickRadius);
                ext.AddPoint(a + pickRadius);
                ext.AddPoint(b - pickRadius);
                ext.AddPoint(b + pickRadius);

                if (ext.IntersectsWith(ray, out _))
                {
                    float t;
                    // The closest point on the segment to the ray is projected to the screen and
                    // accepted if it lies within MinimumLinePickPixelDistance pixels of the
                    // cursor.
                    XcVector3 point = ray.ClosestPointOnSegment(a, b, out t);
                    XcVector3 onScreen = transUtils.WorldToScreen(point);

                    if ((new XcVector3(x, y, 0) - onScreen).Length 
                        < HitInfo.MinimumLinePickPixelDistance)
                    {
                        float distance = (ray.Origin - point).Length;

                        result = new HitInfo();
                        result.Geometry = this;
                        result.HitPoint = point;
                        result.Distance = distance;
                        // Stops at the first segment that qualifies, not necessarily the one
                        // nearest the ray origin.
                        break;
                    }
                }
            }

            return result;
        }
    }
}
