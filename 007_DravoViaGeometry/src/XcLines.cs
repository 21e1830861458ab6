/*
 * Holds a set of separate line segments as a flat point list, where each consecutive pair of
 * indexes (0-1, 2-3 and so on) forms one segment. The segment loops step by two and ignore a
 * trailing odd point. The polygon constructor builds this list from a chain of points, and the
 * length, extents, circle test and hit test all read it. Points are stored in local space:
 * TransformBy rewrites them, while GetExtents and HitTest apply the inherited Transform or its
 * inverse. HitTest finds candidate segments with padded boxes, projects their closest points to
 * the screen and keeps the nearest one within the pick distance.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    public class XcLines : XcGeometry
    {
        List<XcVector3> pts = new List<XcVector3>();
        /// <summary>
        /// Returns the live list, so points added through it become segments two at a time.
        /// </summary>
        public List<XcVector3> Points
        {
            get { return pts; }
        }
        float lineWidth = 1f;
        public float LineWidthMultiplier
        {
            get { return lineWidth; }
            set {lineWidth = value; }
        }
        bool isDashed;
        public bool IsDashed
        {
            get { return isDashed; }
            set { isDashed = value; }
        }


        public XcLines() { }
        /// <summary>
        /// Interior points are added twice so that each one ends one segment and starts the next.
        /// Example: A,B,C,D becomes A,B,B,C,C,D, which gives segments AB, BC and CD; the last point
        /// is not joined back to the first.
        /// </summary>
        public XcLines(List<XcVector3> polygon) 
        {
            //This constructor is designed to accept a polygon with two or more points and turn it into a set of lines.
            for(int i = 0;i < polygon.Count; i++)
            {
                XcVector3 point = polygon[i];
                Points.Add(point);
                if(i != 0 && i != polygon.Count - 1)
                {
                    Points.Add(point);
                }
            }
        }

        public float GetTotalLength()
        {
            float accumulator = 0.0f;
            // Each pair (i-1, i) is a segment, so with 5 points only pairs 0-1 and 2-3 are summed.
            // An empty list returns 0.
            for (int i = 1; i < pts.Count; i += 2)
            {
                XcVector3 start = pts[i - 1];
                XcVector3 end = pts[i];
                accumulator += (end - start).Length;
            }
            return accumulator;
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            //If there are less than 2 points this doesn't form a valid piece of geometry.
            if (pts.Count < 2) return null;
            XcExtents extents = new XcExtents();
            foreach(var pt in pts)
            {
                // Every stored point is added, including a trailing unpaired one.
                if (useTransform)
                {
                    XcVector3 transformedPt = XcVector3.TransformPosition (pt, Transform);
                    extents.AddPoint (transformedPt);
                }
                else
                {
                    extents.AddPoint (pt);
                }
            }
            return extents;
        }

        public void TransformBy (XcMatrix mat)
        {
            for (int i = 0; i< pts.Count; i++)
            {
                var point = pts[i];
                // Updates the points in place; the inherited Transform stays as it was.
                pts[i] = XcVector3.TransformPosition (point, mat);
            }
        }

        public XcLines Clone()
        {
            XcLines lines = new XcLines();
            // The clone gets its own list, so adding or removing points on it leaves this object's
            // list unchanged.
            lines.Points.AddRange (pts);
            lines.DrawColor = this.DrawColor;
            lines.LineWidthMultiplier = this.LineWidthMultiplier;
            lines.IsDashed = this.IsDashed;
            lines.Transform = this.Transform;
            return lines;
        }



        /// <summary>
        /// Checks if points all around the center are at a uniform distance
        /// </summary>
        /// <returns></returns>
        public bool IsCircular()
        {
            // Fewer than 12 stored points, which is at most six segments, is not treated as a
            // circle; this check also keeps GetExtents from returning null below.
            if (pts.Count < 12) return false;
            var ext = GetExtents(false);
            // The center of the local bounding box serves as the circle center, and every point's
            // distance to it must match the first point's distance within 0.001.
            XcVector3 center = ext.GetCenterPoint();
            float firstLength = -1f;
            foreach (var point in pts)
            {
                if (firstLength < 0f)
                {
                    firstLength = (center - point).Length;
                }
                else
                {
                    if (!GeomUtils.FloatEquals((center - point).Length, firstLength, 0.001f))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the same test as IsCircular(), with a caller-supplied tolerance in place of 0.001.
        /// </summary>
        public bool IsCircular(float tolerance)
        {
            if (pts.Count < 12) return false;
            var ext = GetExtents(false);
            XcVector3 center = ext.GetCenterPoint();
            float firstLength = -1f;
            foreach (var point in pts)
            {
                if (firstLength < 0f)
                {
                    firstLength = (center - point).Length;
                }
                else
                {
                    if (!GeomUtils.FloatEquals((center - point).Length,firstLength,tolerance))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public override string ToString()
        {
            // Reports segments, not points: 7 points gives count = 3.
            return GetType().Name + ", count = " + (pts.Count / 2);
        }

        public float GetMinLength()
        {
            // Zero doubles as "not yet set", so a zero-length segment is replaced by the next
            // segment's length. With no segments the result is 0.
            float minLength = 0f;
            for (int i = 1; i < pts.Count; i+=2)
            {
                float length = 0f;
                XcVector3 start = pts[i - 1];
                XcVector3 end = pts[i];
                length += (end - start).Length;
                if (minLength <= 0)
                {
                    minLength = length;
                }
                else
                {
                    //nonzero length, see if this is smaller
                    if (length < minLength) minLength = length;
                }
            }
            return minLength;
        }
        /// <summary>
        /// Returns the length of the longest segment.
        /// </summary>
        /// <returns></returns>
        public float GetMaxLength()
        {
            // Passing 0 skips segments whose length is within 0.07 of zero.
            return GetMaxLength(0);
        }
        public float GetMaxLength(float exclude)
        {
            float maxLength = 0f;
            for (int i = 1; i < pts.Count; i+=2)
            {
                float length = 0f;
                XcVector3 start = pts[i - 1];
                XcVector3 end = pts[i];
                length += (end - start).Length;
                // Segments whose length is within 0.07 of exclude are skipped. Example: lengths
                // 2.0, 5.0 and 5.03 with exclude 5 give 2.0. If every segment is skipped or the
                // list is empty, 0 is returned.
                if (length > maxLength && !GeomUtils.FloatEquals (length, exclude,0.07f))
                {
                    maxLength = length;
                }
            }
            return maxLength;
        }

        public override HitInfo HitTest (int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo hitInfo = null;
            // The test runs in local space: the ray is moved by InvertedTransform, so the stored
            // points can be used directly.
            XcRay transformedRay = ray.GetTransformed (InvertedTransform);
            List<XcVector3> hitPoints = new List<XcVector3>();
            List<XcVector3> hitPointsLocal = new List<XcVector3>();
            List<XcLine> lines = new List<XcLine>();

            for (int i = 1; i < pts.Count; i+=2)
            {
                XcVector3 prev = pts[i-1];
                XcVector3 next = pts[i];

                XcExtents lineExt = new XcExtents();
                // Pads each segment's box by the pick distance converted with PixelsToMeters. This
                // gives a cheap ray test that drops segments far from the ray before the
                // closest-point work.
                XcVector3 extentMargin = new XcVector3 (transformUtils.PixelsToMeters(HitInfo.MinimumLinePickPixelDistance));
                lineExt.AddPoint (prev - extentMargin);
                lineExt.AddPoint (prev + extentMargin);
                lineExt.AddPoint (next - extentMargin);
                lineExt.AddPoint (next + extentMargin);
                float extDistance;
                if (lineExt.IntersectsWith (transformedRay, out extDistance))
                {
                    float lineInterpolationValue;
                    // The local closest point is used for the depth, and its world image is what
                    // gets projected to the screen.
                    XcVector3 hitPtLocal = transformedRay.ClosestPointOnSegment (prev, next, out lineInterpolationValue);
                    XcVector3 hitPt = XcVector3.TransformPosition (hitPtLocal, Transform);
                    hitPoints.Add (hitPt);
                    hitPointsLocal.Add (hitPtLocal);

                    var line = new XcLine (
                        XcVector3.TransformPosition (prev, Transform),
                        XcVector3.TransformPosition (next, Transform));
                    lines.Add (line);
                }
            }
            // A ray that misses every box returns null before any screen projection.
            if (hitPoints.Count == 0) return null;
            
            //assume (x, y) comes in a pixels on the screen.
            List<XcVector3> worldPoints = transformUtils.WorldToScreen (hitPoints);
            for (int i = 0; i < worldPoints.Count; i++)
            {
                var wp = worldPoints[i];
                var localPt = hitPointsLocal[i];
                if ((new XcVector3 (x, y, 0) - wp).Length < HitInfo.MinimumLinePickPixelDistance)
                {
                    // Depth is measured in local space, from the transformed ray origin to the
                    // local hit point, and only the smallest depth within the pick distance is
                    // kept.
                    float distFromOrigin = (transformedRay.Origin - localPt).Length;
                    if (hitInfo == null)
                    {
                        hitInfo = new HitInfo {
                                            Geometry = this,
                                            HitPoint = hitPoints[i],
                                            Distance = distFromOrigin,
                                            SubIndex = (i-1)/2
                                        };
                    }
                    //We now compare the hitpoint distance with the best recorded one and store it only if this is better.
                    if (distFromOrigin < hitInfo.Distance)
                    {
                        hitInfo.HitPoint = hitPoints[i];
                        hitInfo.Distance = distFromOrigin;
                        hitInfo.SubIndex = (i - 1) / 2;
                    }
                    //Only the first line is tested. Profile shows this to use up a lot of time. 
                    //It is likely unnecessary if only pushback from the front edge is 
                    //implemented.
                    if (worldPoints.Count > 0)
                        hitInfo.InnerHitInfo = lines[0].HitTest (x, y, ray, transformUtils);
                }
            }
            return hitInfo;
        }
    }
}
