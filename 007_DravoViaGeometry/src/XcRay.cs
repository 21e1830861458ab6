using System;

namespace DravoVia.Geometry
{
    public class XcRay
    {
        public XcVector3 Origin;
        public XcVector3 Direction;

        #region Constructors
        public XcRay(float ptX, float ptY, float ptZ, float dirX, float dirY, float dirZ)
        {
            Origin = new XcVector3(ptX, ptY, ptZ);
            Direction = new XcVector3(dirX, dirY, dirZ);
        }
        public XcRay(XcVector3 pt, XcVector3 vec)
        {
            Origin = pt;
            Direction = vec;
        }
        #endregion //Constructors

        //algorithm given here https://www.realtimerendering.com/intersections.html#I161
        public float ClosestDistanceTo(XcVector3 pt)
        {
            XcVector3 X = pt - Origin;
            XcVector3 c1 = XcVector3.Cross(Direction, X);
            return c1.Length;
        }

        #region RayTracing functions
        public bool RaycastPlane(XcPlane plane, ref XcVector3 intersect)
        {
            //http://en.wikipedia.org/wiki/Line-plane_intersection
            float denominator = XcVector3.Dot(Direction, plane.Normal);
            float difference = XcVector3.Dot(Origin, plane.Normal);
            if (denominator >= 0.0f)
            {
                return false;
            }
            float distance = XcVector3.Dot(plane.Origin, plane.Normal);
            distance = (distance - difference) / denominator;

            if (distance >= 0.0f)
            {//Point _behind_ the Origin will have a negative distance
                intersect = Origin + distance * Direction;
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool GetIntersectPoint(XcVector3 pt1, XcVector3 pt2, XcVector3 pt3, ref XcVector3 intersect)
        {
            //http://en.wikipedia.org/wiki/Line-plane_intersection
            //http://geomalgorithms.com/a06-_intersect-2.html#intersect_RayTriangle()
            if (GeomUtils.IsVectorNaN(pt1) || GeomUtils.IsVectorNaN(pt2) || GeomUtils.IsVectorNaN(pt3))
                return false;

            XcVector3 edge1 = pt2 - pt1;
            XcVector3 edge2 = pt3 - pt1;
            XcVector3 normal = XcVector3.Cross(edge1, edge2);
            if (normal.Length == 0)
                return false;

            XcVector3 X = Origin - pt1;
            float numerator = XcVector3.Dot(normal, X) * -1;
            float denominator = XcVector3.Dot(normal, Direction);
            if (Math.Abs(denominator) < 0.0001f)
                return false;

            float distance = numerator / denominator;
            if (distance < 0)
                return false;

            //http://erich.realtimerendering.com/ptinpoly/
            XcVector3 contactPt = Origin + (Direction * distance);//(P0 + t*Vdir);
            float d00 = XcVector3.Dot(edge1, edge1);
            float d01 = XcVector3.Dot(edge1, edge2);
            float d11 = XcVector3.Dot(edge2, edge2);
            XcVector3 rightSide = (contactPt - pt1);
            float d20 = XcVector3.Dot(rightSide, edge1);
            float d21 = XcVector3.Dot(rightSide, edge2);
            float common = (d01 * d01) - (d00 * d11);
            double wSub1 = ((d01 * d21) - (d11 * d20)) / common;
            if (wSub1 < 0 || wSub1 > 1)
                return false;
            double wSub2 = ((d01 * d20) - (d00 * d21)) / common;
            if (wSub2 < 0 || ((wSub1 + wSub2) > 1))
                return false;

            intersect = contactPt;
            return true;
        }

        /// <summary>
        /// Checks if ray intersects plane and calculates the distance.
        /// </summary>
        public bool IntersectsPlane(XcVector3 pt1, XcVector3 pt2, XcVector3 pt3, ref float dist)
        {
            return GeomUtils.isect_ray_plane_v3(this.Origin, this.Direction, pt1, pt2, pt3, ref dist, false);
        }
        /// <summary>
        /// Checks if the ray intersects the plane specified by a Normal and Origin
        /// </summary>
        /// <param name="planeNormal"></param>
        /// <param name="planeOrigin"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        public bool IntersectsPlane(XcVector3 planeNormal, XcVector3 planeOrigin, ref float dist)
        {
            float num = XcVector3.Dot(planeNormal * -1, this.Direction);
            if (num > 1e-7)
            {//d = ((p0 - l0) dot n) / (l dot n)
                XcVector3 p0l0 = planeOrigin - this.Origin;
                dist = XcVector3.Dot(p0l0, planeNormal) / num;
                return dist >= 0;
            }
            return false;
        }

        public XcVector3 ClosestPointOnSegment(XcVector3 pt1, XcVector3 pt2, out float dist)
        {//adapted from http://geomalgorithms.com/a07-_distance.html#dist3D_Segment_to_Segment
         //avoid zero length segments
            const float Epsilon = 0.0001f;
            XcVector3 u = Direction * 100000f;
            XcVector3 v = pt2 - pt1;

            XcVector3 w = Origin - pt1;
            float a = XcVector3.Dot(u, u);
            float b = XcVector3.Dot(u, v);
            float c = XcVector3.Dot(v, v);
            float d = XcVector3.Dot(u, w);
            float e = XcVector3.Dot(v, w);
            float D = a * c - b * b;        // always >= 0
            float sc, sN, sD = D;       // sc = sN / sD, default sD = D >= 0
            float tc, tN, tD = D;       // tc = tN / tD, default tD = D >= 0

            if (D < Epsilon)
            { // the lines are almost parallel
                sN = 0.0f;         // force using point P0 on segment S1
                sD = 1.0f;         // to prevent possible division by 0.0 later
                tN = e;
                tD = c;
            }
            else
            {                 // get the closest points on the infinite lines
                sN = (b * e - c * d);
                tN = (a * e - b * d);
                if (sN < 0.0)
                {        // sc < 0 => the s=0 edge is visible
                    sN = 0.0f;
                    tN = e;
                    tD = c;
                }
                else if (sN > sD)
                {  // sc > 1  => the s=1 edge is visible
                    sN = sD;
                    tN = e + b;
                    tD = c;
                }
            }

            if (tN < 0.0)
            {            // tc < 0 => the t=0 edge is visible
                tN = 0.0f;
                // recompute sc for this edge
                if (-d < 0.0)
                    sN = 0.0f;
                else if (-d > a)
                    sN = sD;
                else
                {
                    sN = -d;
                    sD = a;
                }
            }
            else if (tN > tD)
            {      // tc > 1  => the t=1 edge is visible
                tN = tD;
                // recompute sc for this edge
                if ((-d + b) < 0.0)
                    sN = 0;
                else if ((-d + b) > a)
                    sN = sD;
                else
                {
                    sN = (-d + b);
                    sD = a;
                }
            }
            // finally do the division to get sc and tc
            sc = (Math.Abs(sN) < Epsilon ? 0.0f : sN / sD);
            tc = (Math.Abs(tN) < Epsilon ? 0.0f : tN / tD);

            // get the difference of the two closest points
            XcVector3 dP = w + (sc * u) - (tc * v);  // =  S1(sc) - S2(tc)

            dist = dP.Length;
            return pt1 + (v * tc);
        }
        #endregion //RayTracing functions

        public XcRay GetTransformed(XcMatrix mat)
        {
            XcVector3 o = XcVector3.TransformPosition(this.Origin, mat);
            XcVector3 d = XcVector3.TransformVector(this.Direction, mat);

            return new XcRay(o, d);
        }

        public void PerturbDirection()
        {
            System.Random randGenerator = new System.Random();
            this.Direction.X += (float)(0.00001 * randGenerator.NextDouble());
            this.Direction.Y += (float)(0.00001 * randGenerator.NextDouble());
            this.Direction.Z += (float)(0.00001 * randGenerator.NextDouble());
        }

    }//XcRay
}
