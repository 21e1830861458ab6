/*
 * Records one pick result: the geometry hit, the contact point, its distance, an optional nested
 * hit and a sub-index. CompareTo orders results by Distance alone, so sorting a list of hits puts
 * the nearest one first.
 */
using System;

namespace DravoVia.Geometry
{
    public class HitInfo : IComparable
    {
        public static float MinimumLinePickPixelDistance = 5f;

        private XcGeometry fGeometry;
        private HitInfo fInnerHitInfo;
        private XcVector3 fHitPoint;
        private float fDistance;
        public XcGeometry Geometry
        {
            get { return fGeometry; }
            set { fGeometry = value; }
        }
        public HitInfo InnerHitInfo
        {
            get { return fInnerHitInfo; }
            set { fInnerHitInfo = value; }
        }
        public XcVector3 HitPoint
        {
            get { return fHitPoint; }
            set { fHitPoint = value; }
        }
        public float Distance
        {
            get { return fDistance; }
            set { fDistance = value; }
        }
        /// <summary>
        /// Stays -1 unless a caller sets an index.
        /// </summary>
        private int fSubIndex = -1;
        public int SubIndex
        {
            get { return fSubIndex; }
            set { fSubIndex = value; }
        }

        public HitInfo() { }

        public int CompareTo(object obj)
        {
            // A null argument ranks below every hit, following the IComparable convention.
            if (obj == null) return 1;

            HitInfo otherHit = obj as HitInfo;
            // Any object that is not a HitInfo throws ArgumentException.
            if (otherHit != null)
                return this.Distance.CompareTo(otherHit.Distance);
            else
                throw new ArgumentException("");
        }
    }//HitInfo
}
