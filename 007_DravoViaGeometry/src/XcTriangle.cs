using System;

namespace DravoVia.Geometry
{
    public class XcTriangle : XcGeometry
    {
        #region Public Properties

        public XcVector3 Vertex1 { get; set; }
        public XcVector3 Vertex2 { get; set; }
        public XcVector3 Vertex3 { get; set; }

        public XcLine Edge1 => new XcLine(Vertex1, Vertex2);
        public XcLine Edge2 => new XcLine(Vertex2, Vertex3);
        public XcLine Edge3 => new XcLine(Vertex3, Vertex1);

        public eShadingMode ShadingMode { get; set; } = eShadingMode.Shaded;

        #endregion

        #region Constructors

        public XcTriangle()
        {
        }

        public XcTriangle(XcVector3 vertex1, XcVector3 vertex2, XcVector3 vertex3)
        {
            Vertex1 = vertex1;
            Vertex2 = vertex2;
            Vertex3 = vertex3;
        }

        #endregion

        #region Public Methods

        public XcVector3 GetNormal()
        {
            XcVector3 normal = XcVector3.Cross(Vertex2 - Vertex1, Vertex3 - Vertex1);
            normal.Normalize();
            return normal;
        }

        /// <summary>
        /// The normal of the triangle; NaN when validateTriangle is set and the triangle is degenerate
        /// </summary>
        public XcVector3 GetFacingDirection(bool validateTriangle)
        {
            if (validateTriangle && !GeomUtils.IsValidTriangle(Vertex1, Vertex2, Vertex3))
                return new XcVector3(float.NaN);
            return GetNormal();
        }

        public float GetArea()
        {
            return XcVector3.Cross(Vertex2 - Vertex1, Vertex3 - Vertex1).Length / 2f;
        }

        public void TransformBy(XcMatrix mat)
        {
            Vertex1 = XcVector3.TransformPosition(Vertex1, mat);
            Vertex2 = XcVector3.TransformPosition(Vertex2, mat);
            Vertex3 = XcVector3.TransformPosition(Vertex3, mat);
        }

        /// <summary>
        /// True when the point (in the plane of the triangle) lies inside it or on its border
        /// </summary>
        public bool PointInTriangle(XcVector3 point)
        {
            XcVector3 v0 = Vertex3 - Vertex1;
            XcVector3 v1 = Vertex2 - Vertex1;
            XcVector3 v2 = point - Vertex1;

            float dot00 = XcVector3.Dot(v0, v0);
            float dot01 = XcVector3.Dot(v0, v1);
            float dot02 = XcVector3.Dot(v0, v2);
            float dot11 = XcVector3.Dot(v1, v1);
            float dot12 = XcVector3.Dot(v1, v2);

            float denom = dot00 * dot11 - dot01 * dot01;
            if (denom == 0)
                return false;
            float u = (dot11 * dot02 - dot01 * dot12) / denom;
            float v = (dot00 * dot12 - dot01 * dot02) / denom;
            const float tol = -1e-5f;
            return u >= tol && v >= tol && u + v <= 1 - tol;
        }

        public XcTriangle Clone()
        {
            return new XcTriangle(Vertex1, Vertex2, Vertex3)
            {
                DrawColor = DrawColor,
                ShadingMode = ShadingMode,
                Transform = Transform
            };
        }

        #endregion

        #region Overridden Methods

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            if (useTransform)
            {
                ext.AddPoint(XcVector3.TransformPosition(Vertex1, Transform));
                ext.AddPoint(XcVector3.TransformPosition(Vertex2, Transform));
                ext.AddPoint(XcVector3.TransformPosition(Vertex3, Transform));
            }
            else
            {
                ext.AddPoint(Vertex1);
                ext.AddPoint(Vertex2);
                ext.AddPoint(Vertex3);
            }
            return ext;
        }

        public HitInfo HitTest(int x, int y, XcRay ray)
        {
            return HitTest(x, y, ray, null);
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            float hitDistance = 0;
            if (!GeomUtils.RayTriangleIntersect(ray, this, ref hitDistance))
                return null;

            return new HitInfo()
            {
                Geometry = this,
                HitPoint = ray.Origin + ray.Direction * hitDistance,
                Distance = hitDistance
            };
        }

        #endregion
    }
}
