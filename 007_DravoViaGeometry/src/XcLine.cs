/*
 * Models a 3D line segment between two points, with drawing settings for width, dashes and arrows,
 * and the geometry queries used on it. The endpoint tests IsConnected, Equals and Combine compare
 * points exactly when the tolerance is zero or less, and through GeomUtils.VectorEquals otherwise.
 * IsColinear combines IsConnected with IsParallel, which compares normalized Direction values.
 * Stored endpoints are in local space: GetExtents, GetMidPoint and HitTest can map them through
 * the inherited Transform, while TransformBy rewrites the endpoints themselves. ToString writes
 * the endpoints in a fixed order, so a line and its reverse give the same text, and GetHash reuses
 * that text.
 */
using System;
using System.Linq;
namespace DravoVia.Geometry { 
    public class XcLine : XcGeometry 
    { 
        private XcVector3 startPt;
        private XcVector3 endPt;

        public XcVector3 StartPoint
        {
            get { return startPt; }
            set { startPt = value; }
        }

        public XcVector3 EndPoint
        {
            get { return endPt; }
            set { endPt = value; }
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
        int dashSize = GeomConstants.DashSize;
        public int DashSize
        {
            get { return dashSize; }
            set { dashSize = value; }
        }

        bool isArrow = false;
        public bool IsArrow
        {
            get { return isArrow; }
            set { isArrow = value; }
        }

        int arrowSize = 1;
        public int ArrowSizeMultiplier
        {
            get { return arrowSize; }
            set { arrowSize = value; }
        }
        /// <summary>
        /// The normalized direction from StartPoint to EndPoint
        /// </summary>
        public XcVector3 Direction
        {
            get
            {
                // Direction is recomputed on each read from the current endpoints, so it follows
                // any later change to StartPoint or EndPoint.
                XcVector3 dir = endPt - startPt;
                dir.Normalize();
                return dir;
            }
        }

        public XcLine() 
        {
            DrawColor = XcColor.Black;
        }
        public XcLine(XcVector3 startPt, XcVector3 endPt)
        {
            DrawColor = XcColor.Black;
            this.startPt  = startPt;
            this.endPt = endPt;
        }

        public void TransformBy (XcMatrix mat)
        {
            // Bakes the matrix into the stored endpoints; the inherited Transform is left
            // unchanged and is still applied on top by GetExtents and HitTest.
            startPt = XcVector3.TransformPosition(startPt, mat);
             endPt = XcVector3.TransformPosition(endPt, mat);
        }
        /// <summary>
        /// Returns true if the other line has the same or the opposite direction as this line
        /// </summary>
        /// <param name="otherLine"></param>
        /// <returns></returns>
        public bool IsParallel(XcLine otherLine)
        {
            XcVector3 dir1 = this.Direction;
            XcVector3 dir2 = otherLine.Direction;

            // Both directions are unit vectors, so a line and its reverse, e.g. (0,0,0)-(1,0,0)
            // and (1,0,0)-(0,0,0), give (1,0,0) and (-1,0,0) and count as parallel through the
            // opposite test.
            if (GeomUtils.VectorEquals(dir1, dir2) 
                || GeomUtils.VectorIsOpposite(dir1, dir2)) return true;

            return false;
        }

        /// <summary>
        /// Returns true if the specified line is connected to this
        /// line on the same axis
        /// </summary>
        /// <param name="otherLine"></param>
        /// <returns></returns>

        public bool IsColinear(XcLine otherLine, float tolerance = 0)
        {
            // Sharing an endpoint and having parallel directions puts both lines on one axis; two
            // lines on the same axis that don't touch return false.
            if (IsConnected(otherLine, tolerance) && IsParallel(otherLine))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// If a line is colinear with this line, it can be combined,
        /// so that this line is the combination;
        /// </summary>
        /// <param name="otherLine"></param>
        public bool Combine(XcLine otherLine, float tolerance = 0)
        {
            //Use these statements for a tolerance check
            if (tolerance > 0f)
            {

                // Each case replaces the matching endpoint of this line with the other line's far
                // endpoint, and only the first matching case is applied. Example: this
                // (0,0,0)-(1,0,0) and other (1,0,0)-(2,0,0) match at endPt == other.startPt, so
                // endPt becomes (2,0,0). Direction is not checked here; that is done by
                // IsColinear.
                if (GeomUtils.VectorEquals(startPt, otherLine.startPt, tolerance))
                {
                    startPt = otherLine.endPt;
                    return true;
                }

                if (GeomUtils.VectorEquals(startPt, otherLine.endPt, tolerance))
                {
                    startPt = otherLine.startPt;
                    return true;
                }

                if (GeomUtils.VectorEquals(endPt, otherLine.startPt, tolerance))
                {
                    endPt = otherLine.endPt;
                    return true;
                }

                if (GeomUtils.VectorEquals(endPt, otherLine.endPt, tolerance))
                {
                    endPt = otherLine.startPt;
                    return true;
                }
                return false;
            }
            //The following is for exact matches
            if (startPt == otherLine.startPt)
            {
                startPt = otherLine.endPt;
                return true;
            }

            if (startPt == otherLine.endPt)
            {
                startPt = otherLine.startPt;
                return true;
            }

            if (endPt == otherLine.startPt)
            {
                endPt = otherLine.endPt;
                return true;
            }

            if (endPt == otherLine.endPt)
            {
                endPt = otherLine.startPt;
                return true;
            }

            return false;
        }

        public bool IsConnected (XcLine otherEdge, float tolerance = 0)
        {
            //Use this if there is a tolerance for the endpoints
            if (tolerance > 0f)
            {
                // Any of the four endpoint pairings counts, so lines touching start-to-start,
                // start-to-end or end-to-end are all connected. A tolerance of zero or less skips
                // this branch and uses the exact == comparison below.
                if (GeomUtils.VectorEquals(startPt, otherEdge.startPt, tolerance)
                || GeomUtils.VectorEquals(startPt, otherEdge.endPt,tolerance)
                || GeomUtils.VectorEquals(endPt, otherEdge.startPt,tolerance) 
                || GeomUtils.VectorEquals(endPt, otherEdge.endPt, tolerance))
                {
                    return true;

                }
                return false;
            }
            //Use the following for exact matches
            if (startPt == otherEdge.startPt
                        || startPt == otherEdge.endPt
                        || endPt == otherEdge.startPt
                        || endPt == otherEdge.endPt)
                        {
                            return true;
                        }


                        return false;
        }

        public bool Equals(XcLine otherLine, float tolerance) 
        { 
            // Endpoints are matched in the same order first and then crosswise, so a line equals
            // its own reverse.
            if ((GeomUtils.VectorEquals(StartPoint, otherLine.StartPoint, tolerance)
              && GeomUtils.VectorEquals(EndPoint, otherLine.EndPoint, tolerance))) 
            { 
                return true; 
            } 
            if ((GeomUtils.VectorEquals(StartPoint, otherLine.EndPoint, tolerance) 
              && GeomUtils.VectorEquals(EndPoint, otherLine.StartPoint, tolerance))) 
            { 
                return true; 
            } 
                
            return false; 
        }

        public string GetHash()
        {
            // Because ToString orders the endpoints, a line and its reverse produce the same hash
            // string. Coordinates are rounded to four decimals, so endpoints that differ only
            // beyond that also give the same string.
            return this.ToString();
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            // With useTransform the box covers the endpoints after the inherited Transform is
            // applied; otherwise it covers the stored local points.
            if (useTransform)
            {
                ext.AddPoint (XcVector3.TransformPosition (StartPoint, Transform));
                ext.AddPoint (XcVector3.TransformPosition (EndPoint, Transform));
            }
            else
            {
                ext.AddPoint (StartPoint);
                ext.AddPoint (EndPoint);
            }
            return ext;
        }

        public override string ToString()
        {
            // Writes the endpoint with the smaller X first, breaking ties by Y and then by Z.
            // Example: (1,0,0)-(0,0,0) is written as 0.0000,0.0000,0.0000 to 1.0000,0.0000,0.0000,
            // the same text as its reverse. Equal endpoints fall through to the last return.
            if (startPt.X < endPt.X)
            {
                return GetString (startPt) + " to " + GetString (endPt);
            }
            if (startPt.X > endPt.X)
            {
                return GetString (endPt) + " to " + GetString (startPt);
            }
            if (startPt.X == endPt.X && startPt.Y < endPt.Y)
            {
                return GetString (startPt) + " to " + GetString (endPt);
            }
            if (startPt.X == endPt.X && startPt.Y > endPt.Y)
            {
                return GetString (endPt) + " to " + GetString (startPt);
            }
            if (startPt.X == endPt.X && startPt.Y == endPt.Y && startPt.Z < endPt.Z)
            {
                return GetString (startPt) + " to " + GetString (endPt);
            }
            if (startPt.X == endPt.X && startPt.Y == endPt.Y && startPt.Z > endPt.Z)
            {
                return GetString (endPt) + " to " + GetString (startPt);
            }
            return GetString (startPt) + " to " + GetString (endPt);
        }
        private string GetString(XcVector3 v)
        {
            // Each coordinate uses four decimal places, formatted with the current culture's
            // decimal separator.
            return v.X.ToString("0.0000") + "," + v.Y.ToString("0.0000") + "," + v.Z.ToString("0.0000");
        }

        public XcLine Clone()
        {
            XcLine line = new XcLine
            {
                StartPoint = this.StartPoint,
                DrawColor = this.DrawColor,
                EndPoint = this.EndPoint,
                Transform = this.Transform,
                IsArrow = this.isArrow,
                LineWidthMultiplier = this.LineWidthMultiplier,
                ArrowSizeMultiplier = this.ArrowSizeMultiplier,
            }; ;
            return line;
        }

        /// <summary>
        /// Get the length of the line
        /// </summary>
        /// <returns></returns>
        /// 
        public float GetLength()
        {
            return (endPt - startPt).Length;
        }

        public float LengthSquared
        {
            get
            {
                // Skips the square root taken by Length, for comparisons that only need relative
                // size.
                return (endPt - startPt).LengthSquared;
            }
        }
        /// <summary>
        /// Get the mid point of the line
        /// </summary>
        /// <param name="useTransform"></param>
        /// <returns></returns>
        public XcVector3 GetMidPoint (bool useTransform = false)
        {
            // Unlike GetExtents, this defaults to local space; with useTransform both endpoints
            // are mapped through Transform before they are averaged.
            if (useTransform)
            {
                return (XcVector3.TransformPosition (startPt, Transform) 
                    + XcVector3.TransformPosition (endPt, Transform)) / 2;
            }
            return (startPt + endPt) / 2;
        }


        /// <summary>
        /// Does a hit test and returns a HitInfo object consisting of the geometry hit, the distance from the camera
        /// and the hit point. Distance of -1 and null ref for HitInfo object implies no hits.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="ray"></param>
        /// <returns></returns>



        public override HitInfo HitTest (int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo hitInfo = null;

            //get the closest point between the ray and this line
            float lineInterpolationValue;
            // The stored endpoints are local, so they are moved into world space with Transform
            // before the ray test.
            XcVector3 transformedStartPt = XcVector3.TransformPosition (this.startPt, Transform);
            XcVector3 transformedEndPt = XcVector3.TransformPosition (this.endPt, Transform);

            // Finds the point on the transformed segment closest to the ray; the interpolation
            // value is not used further.
            XcVector3 closestPt = ray.ClosestPointOnSegment (transformedStartPt, transformedEndPt, out lineInterpolationValue);

            XcVector3 world = transformUtils.WorldToScreen (closestPt);
            // The hit counts only when that point, projected to screen pixels, lies within
            // HitInfo.MinimumLinePickPixelDistance of the cursor (x, y). Because the cursor vector
            // has Z set to 0, any Z returned by WorldToScreen is part of this difference.
            if ((new XcVector3 (x, y, 0) - world).Length < HitInfo.MinimumLinePickPixelDistance)
            {
                // Distance is the world-space length from the ray origin to the hit point; a miss
                // leaves hitInfo null.
                float distFromOrigin = (ray.Origin - closestPt).Length;
                hitInfo = new HitInfo {Distance = distFromOrigin, HitPoint = closestPt, Geometry = this};
            }

            return hitInfo;
        }
    }
}
