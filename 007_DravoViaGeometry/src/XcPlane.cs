using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A plane through Origin facing Normal. It is drawn as a rectangle DirectionRightSize by DirectionDownSize around
    /// the origin (Geometry[0] is its mesh, optionally textured), with an outline when HasOutline is set
    /// </summary>
    public class XcPlane : XcRebuildableGeometry
    {
        #region Private Variables

        private XcVector3 origin = XcVector3.Zero;
        private XcVector3 normal = XcVector3.UnitZ;
        private XcVector3? directionRight = null;
        private XcVector3? directionDown = null;
        private float directionRightSize = 1f;
        private float directionDownSize = 1f;
        private bool hasOutline = false;
        private bool hasOffset = false;
        private XcColor outlineColor = XcColor.Black;
        private byte[] bitmapImageBytes = null;
        private string textureHash = null;

        #endregion

        #region Public Properties

        public XcVector3 Origin
        {
            get { return origin; }
            set { origin = value; NeedsRebuild = true; }
        }

        public XcVector3 Normal
        {
            get { return normal; }
            set { normal = value; NeedsRebuild = true; }
        }

        /// <summary>
        /// The in-plane direction of the rectangle's width; when not set, the horizontal direction of the plane (X for a level plane)
        /// </summary>
        public XcVector3 DirectionRight
        {
            get
            {
                if (directionRight.HasValue)
                    return directionRight.Value;
                XcVector3 n = normal.Normalized();
                XcVector3 right = XcVector3.Cross(XcVector3.UnitZ, n);
                if (right.LengthSquared < 1e-8f)
                    return XcVector3.UnitX;
                return right.Normalized();
            }
            set { directionRight = value; NeedsRebuild = true; }
        }

        /// <summary>
        /// The in-plane direction of the rectangle's height; when not set, at right angles to DirectionRight
        /// </summary>
        public XcVector3 DirectionDown
        {
            get
            {
                if (directionDown.HasValue)
                    return directionDown.Value;
                return XcVector3.Cross(DirectionRight, normal.Normalized()).Normalized();
            }
            set { directionDown = value; NeedsRebuild = true; }
        }

        public float DirectionRightSize
        {
            get { return directionRightSize; }
            set { directionRightSize = value; NeedsRebuild = true; }
        }

        public float DirectionDownSize
        {
            get { return directionDownSize; }
            set { directionDownSize = value; NeedsRebuild = true; }
        }

        /// <summary>
        /// Size of a square plane: sets both sides
        /// </summary>
        public float Size
        {
            get { return Math.Max(directionRightSize, directionDownSize); }
            set
            {
                directionRightSize = value;
                directionDownSize = value;
                NeedsRebuild = true;
            }
        }

        public bool HasOutline
        {
            get { return hasOutline; }
            set { hasOutline = value; NeedsRebuild = true; }
        }

        /// <summary>
        /// Draws the plane with a depth offset so that it does not fight with faces it lies on
        /// </summary>
        public bool HasOffset
        {
            get { return hasOffset; }
            set { hasOffset = value; NeedsRebuild = true; }
        }

        public XcColor OutlineColor
        {
            get { return outlineColor; }
            set { outlineColor = value; NeedsRebuild = true; }
        }

        public byte[] BitmapImageBytes
        {
            get { return bitmapImageBytes; }
            set { bitmapImageBytes = value; NeedsRebuild = true; }
        }

        public string TextureHash
        {
            get { return textureHash; }
            set { textureHash = value; NeedsRebuild = true; }
        }

        #endregion

        #region Constructors

        public XcPlane()
        {
            NeedsRebuild = true;
        }

        public XcPlane(XcVector3 origin, XcVector3 normal)
        {
            this.origin = origin;
            this.normal = normal;
            NeedsRebuild = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the height from the width for the given aspect ratio (width / height)
        /// </summary>
        public void SetHeight(float aspectRatio)
        {
            DirectionDownSize = DirectionRightSize / aspectRatio;
        }

        /// <summary>
        /// The plane equation a*x + b*y + c*z + d = 0 in world space; points on the normal's side give a positive value
        /// </summary>
        public double[] GetEquation()
        {
            // An untransformed plane keeps its own origin: transforming an origin at infinity would give NaN.
            bool moved = Transform != XcMatrix.Identity;
            XcVector3 n = (moved ? XcVector3.TransformVector(normal, Transform) : normal).Normalized();
            XcVector3 o = moved ? XcVector3.TransformPosition(origin, Transform) : origin;
            return new double[] { n.X, n.Y, n.Z, -XcVector3.Dot(n, o) };
        }

        public float[] GetEquationFloat()
        {
            double[] eq = GetEquation();
            return new float[] { (float)eq[0], (float)eq[1], (float)eq[2], (float)eq[3] };
        }

        /// <summary>
        /// True when the point lies on the plane or on the side its normal points to
        /// </summary>
        public bool PointOnPositiveSide(XcVector3 point)
        {
            double[] eq = GetEquation();
            return eq[0] * point.X + eq[1] * point.Y + eq[2] * point.Z + eq[3] >= 0;
        }

        /// <summary>
        /// The four corners of the rectangle, in plane space: top left, top right, bottom right, bottom left
        /// </summary>
        public XcVector3[] GetCornerPoints()
        {
            XcVector3 right = DirectionRight * (DirectionRightSize / 2f);
            XcVector3 down = DirectionDown * (DirectionDownSize / 2f);
            return new XcVector3[]
            {
                origin - right - down,
                origin + right - down,
                origin + right + down,
                origin - right + down
            };
        }

        /// <summary>
        /// The distance between two parallel planes, each given by its normal and a point on it
        /// </summary>
        public static float Distance(XcVector3 normal1, XcVector3 point1, XcVector3 normal2, XcVector3 point2)
        {
            return Math.Abs(XcVector3.Dot(normal1.Normalized(), point2 - point1));
        }

        /// <summary>
        /// The rectangle as a face (two triangles and its outline)
        /// </summary>
        public XcFace GetFace()
        {
            XcVector3[] pts = GetCornerPoints();
            XcFace face = new XcFace() { DrawColor = DrawColor, Transform = Transform };
            face.Triangles.Add(new XcTriangle(pts[0], pts[3], pts[2]));
            face.Triangles.Add(new XcTriangle(pts[0], pts[2], pts[1]));
            face.Polygons.Add(new XcLines(new List<XcVector3> { pts[0], pts[1], pts[2], pts[3], pts[0] }));
            return face;
        }

        #endregion

        #region Overridden Methods

        protected override void OnRebuild()
        {
            Geometry.Clear();

            XcVector3[] pts = GetCornerPoints();
            XcMesh mesh = new XcMesh()
            {
                DrawColor = DrawColor,
                Transform = Transform,
                ShadingMode = eShadingMode.Shaded,
                DrawDoubleSided = true,
                TopMostPriority = HasOffset ? eTopMostPriority.Plane : eTopMostPriority.None,
                IsTransparent = IsTransparent
            };
            mesh.MeshData.Vertices = new XcVector3[] { pts[0], pts[3], pts[2], pts[0], pts[2], pts[1] };
            if (BitmapImageBytes != null)
            {
                mesh.MeshData.BitmapImageBytes = BitmapImageBytes;
                mesh.MeshData.TextureHash = TextureHash;
                mesh.MeshData.TextureCoords = new XcVector3[]
                {
                    new XcVector3(0, 0, 0), new XcVector3(0, 1, 0), new XcVector3(1, 1, 0),
                    new XcVector3(0, 0, 0), new XcVector3(1, 1, 0), new XcVector3(1, 0, 0)
                };
            }
            mesh.CreateNormals();
            Geometry.Add(mesh);

            if (HasOutline)
            {
                Geometry.Add(new XcLines(new List<XcVector3> { pts[0], pts[1], pts[2], pts[3], pts[0] })
                {
                    DrawColor = OutlineColor,
                    Transform = Transform
                });
            }
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            foreach (XcVector3 pt in GetCornerPoints())
                ext.AddPoint(useTransform ? XcVector3.TransformPosition(pt, Transform) : pt);
            return ext;
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            Rebuild();
            HitInfo info = base.HitTest(x, y, ray, transformUtils);
            if (info != null)
                info.Geometry = this;
            return info;
        }

        #endregion
    }
}
