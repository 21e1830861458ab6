/*
 * Keeps an axis-aligned box as six float bounds that start inverted (minimums at float.MaxValue,
 * maximums at float.MinValue), so the first point added sets both bounds on every axis. AddPoint,
 * AddPoints and AddExtents only widen the box, while the center/size constructor and TransformBy
 * rebuild it from two opposite corners. The remaining members derive lengths, center, corners and
 * diagonal, test containment, overlap and ray hits, and CreateMesh passes center and lengths to
 * Modeller.CreateBox.
 */
namespace DravoVia.Geometry
{
    using System;
    using System.Collections.Generic;

    public class XcExtents
    {
        public float MinX, MinY, MinZ;
        public float MaxX, MaxY, MaxZ;

        public float LengthX => MaxX - MinX;
        public float LengthY => MaxY - MinY;
        public float LengthZ => MaxZ - MinZ;
        public float MaxLength => Math.Max(Math.Max(LengthX, LengthY), LengthZ);
        public float MinLength => Math.Min(Math.Min(LengthX, LengthY), LengthZ);
        /// <summary>
        /// Returns the axis length equal to neither the largest nor the smallest, falling back to
        /// Z: for lengths 2, 5, 3 it returns Z = 3, but for 4, 4, 1 both X and Y match the maximum,
        /// so Z = 1 is returned.
        /// </summary>
        public float MidLength
        {
            get
            {
                if (!GeomUtils.FloatEquals(LengthX, MaxLength) && !GeomUtils.FloatEquals(LengthX, MinLength))
                {
                    return LengthX;
                }

                if (!GeomUtils.FloatEquals(LengthY, MaxLength) && !GeomUtils.FloatEquals(LengthY, MinLength))
                {
                    return LengthY;
                }

                return LengthZ;
            }
        }

        public XcExtents()
        {
            Clear();
        }

        /// <summary>
        /// Same reset as Clear. While the box is empty, each length is negative infinity and the
        /// center is the origin, because float.MaxValue plus float.MinValue is zero.
        /// </summary>
        private void _Clear()
        {
            MaxX = float.MinValue;
            MaxY = float.MinValue;
            MaxZ = float.MinValue;
            MinX = float.MaxValue;
            MinY = float.MaxValue;
            MinZ = float.MaxValue;
        }

        /// <summary>
        /// Adds center minus and plus half the size; a negative size still gives ordered bounds
        /// because AddPoint sorts each coordinate.
        /// </summary>
        public XcExtents(XcVector3 center, XcVector3 size)
        {
            _Clear();
            AddPoint(center - (size / 2f));
            AddPoint(center + (size / 2f));
        }

        public void AddPoint(XcVector3 pt)
        {
            AddPoint(pt.X, pt.Y, pt.Z);
        }

        public void AddPoints(IEnumerable<XcVector3> pts)
        {
            foreach (var vertex in pts)
            {
                AddPoint(vertex.X, vertex.Y, vertex.Z);
            }
        }

        /// <summary>
        /// Each axis updates independently, so a single point gives a zero-size box at that point.
        /// </summary>
        public void AddPoint(float x, float y, float z)
        {
            if (x > MaxX)
                MaxX = x;
            if (y > MaxY)
                MaxY = y;
            if (z > MaxZ)
                MaxZ = z;
            if (x < MinX)
                MinX = x;
            if (y < MinY)
                MinY = y;
            if (z < MinZ)
                MinZ = z;
        }

        public void AddExtents(XcExtents exts)
        {
            // A null argument is ignored, and an empty box changes nothing because its bounds are
            // already inverted.
            if (exts != null)
            {
                if (exts.MaxX > MaxX)
                    MaxX = exts.MaxX;
                if (exts.MaxY > MaxY)
                    MaxY = exts.MaxY;
                if (exts.MaxZ > MaxZ)
                    MaxZ = exts.MaxZ;
                if (exts.MinX < MinX)
                    MinX = exts.MinX;
                if (exts.MinY < MinY)
                    MinY = exts.MinY;
                if (exts.MinZ < MinZ)
                    MinZ = exts.MinZ;
            }
        }

        public bool ContainsPoint(XcVector3 pt)
        {
            // Bounds are inclusive, so a point on a face counts as inside; an empty box contains
            // nothing.
            return (pt.X <= MaxX &&
                    pt.X >= MinX &&
                    pt.Y <= MaxY &&
                    pt.Y >= MinY &&
                    pt.Z <= MaxZ &&
                    pt.Z >= MinZ);
        }

        public bool ContainsPoint(float x, float y, float z)
        {
            return (x <= MaxX &&
                    x >= MinX &&
                    y <= MaxY &&
                    y >= MinY &&
                    z <= MaxZ &&
                    z >= MinZ);
        }

        public XcVector3 GetMaxPoint()
        {
            return new XcVector3(MaxX, MaxY, MaxZ);
        }

        public XcVector3 GetMinPoint()
        {
            return new XcVector3(MinX, MinY, MinZ);
        }

        public XcVector3 GetCenterPoint()
        {
            return new XcVector3((MinX + MaxX) / 2f, (MinY + MaxY) / 2f, (MinZ + MaxZ) / 2f);
        }

        public XcVector3[] GetPoints()
        {
            // Bottom face at MinZ, then the top face at MaxZ in the same order, so corner i + 4
            // sits directly above corner i.
            return new XcVector3[]
            {
                // bottom
                new XcVector3(MinX, MinY, MinZ),
                new XcVector3(MaxX, MinY, MinZ),
                new XcVector3(MaxX, MaxY, MinZ),
                new XcVector3(MinX, MaxY, MinZ),
                // top
                new XcVector3(MinX, MinY, MaxZ),
                new XcVector3(MaxX, MinY, MaxZ),
                new XcVector3(MaxX, MaxY, MaxZ),
                new XcVector3(MinX, MaxY, MaxZ)
            };
        }

        public float GetDistance()
        {
            XcVector3 p1 = GetMinPoint();
            XcVector3 p2 = GetMaxPoint();
            XcVector3 d = p2 - p1;
            float dist = d.Length;
            return dist;
        }

        public bool IntersectsWith(XcRay ray, out float distance)
        {
            // Slab test: each pair is the ray parameter where it crosses the two planes of one
            // axis, and a zero direction component gives infinities that the Min/Max steps absorb;
            // param1 is the latest entry and param2 the earliest exit. A ray from (-1, 0.5, 0.5)
            // along +X into the unit box gives 1 and 2 on X and infinities on Y and Z, so distance
            // is 1.
            var gamma1 = (MinX - ray.Origin.X) / ray.Direction.X;
            var gamma2 = (MaxX - ray.Origin.X) / ray.Direction.X;

            var gamma3 = (MinY - ray.Origin.Y) / ray.Direction.Y;
            var gamma4 = (MaxY - ray.Origin.Y) / ray.Direction.Y;

            var gamma5 = (MinZ - ray.Origin.Z) / ray.Direction.Z;
            var gamma6 = (MaxZ - ray.Origin.Z) / ray.Direction.Z;

            var param1 = Math.Max(Math.Max(Math.Min(gamma1, gamma2), Math.Min(gamma3, gamma4)), Math.Min(gamma5, gamma6));
            var param2 = Math.Min(Math.Min(Math.Max(gamma1, gamma2), Math.Max(gamma3, gamma4)), Math.Max(gamma5, gamma6));

            if (param2 < 0.0f)
            {
                distance = -1;
                return false;
            }

            if (param1 > param2)
            {
                distance = -1;
                return false;
            }

            // The origin is inside the box, so the exit parameter is reported instead of the
            // negative entry.
            if (param1 < 0.0f)
            {
                distance = param2;
                return true;
            }

            distance = param1;
            return true;
        }

        public bool IntersectsWith(XcExtents other)
        {
            return IntersectsWith(other, 0);
        }

        public bool IntersectsWith(XcExtents other, float tol)
        {
            // Strict comparisons mean boxes that only share a face do not intersect at zero
            // tolerance; a positive tol widens the other box on every side.
            if (MaxX > other.MinX - tol &&
                MinX < other.MaxX + tol &&
                MaxY > other.MinY - tol &&
                MinY < other.MaxY + tol &&
                MaxZ > other.MinZ - tol &&
                MinZ < other.MaxZ + tol)
                return true;

            return false;
        }

        public XcExtents Clone()
        {
            return new XcExtents
            {
                MinX = MinX,
                MinY = MinY,
                MinZ = MinZ,
                MaxX = MaxX,
                MaxY = MaxY,
                MaxZ = MaxZ
            };
        }

        public override string ToString()
        {
            XcVector3 center = GetCenterPoint();
            float diag = GetDistance();

            return GetType().Name + " Center:" + center + " Diag:" + diag;
        }

        public XcMesh CreateMesh()
        {
            var center = GetCenterPoint();
            var x = MaxX - MinX;
            var y = MaxY - MinY;
            var z = MaxZ - MinZ;

            if (!GeomUtils.IsVectorNaN(center) && !float.IsNaN(x) && !float.IsNaN(y) && !float.IsNaN(z))
            {
                var mesh = Modeller.CreateBox(new XcVector3(center.X, center.Y, center.Z), x, y, z);
                // The double constructor takes alpha first, so this is alpha 0.5, red 0.8, green
                // 0.8 and blue 0, kept unscaled because alpha is not above 1.
                mesh.DrawColor = new XcColor(0.5, 0.8, 0.8, 0d);
                return mesh;
            }

            return null;
        }

        public void Clear()
        {
            MaxX = float.MinValue;
            MaxY = float.MinValue;
            MaxZ = float.MinValue;
            MinX = float.MaxValue;
            MinY = float.MaxValue;
            MinZ = float.MaxValue;
        }

        public void TransformBy(XcMatrix transform)
        {
            // Only the min and max corners are transformed, and the box is rebuilt to span those
            // two images; the other six corners are not included.
            var p1 = GetMinPoint();
            var p2 = GetMaxPoint();

            p1 = XcVector3.TransformPosition(p1, transform);
            p2 = XcVector3.TransformPosition(p2, transform);

            _Clear();
            AddPoint(p1);
            AddPoint(p2);
        }
    }
}
