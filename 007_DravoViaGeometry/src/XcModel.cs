using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A solid made of one or more meshes, with the insertion point and axes it was placed with
    /// </summary>
    public class XcModel : XcGeometry
    {
        #region Private Variables

        private readonly List<XcMesh> meshes = new List<XcMesh>();
        private eShadingMode shadingMode = eShadingMode.ShadedWithEdges;
        private XcColor edgeColor = XcColor.Black;
        private bool hasDashedEdges = false;

        #endregion

        #region Public Properties

        public List<XcMesh> Meshes
        {
            get { return this.meshes; }
        }

        public string Name { get; set; }
        public string Label { get; set; }

        public XcVector3? InsertionPoint { get; set; }
        public XcVector3? InsertionXDir { get; set; }
        public XcVector3? InsertionYDir { get; set; }
        public XcVector3? InsertionZDir { get; set; }

        public eShadingMode ShadingMode
        {
            get { return this.shadingMode; }
            set
            {
                this.shadingMode = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.ShadingMode = value;
            }
        }

        public XcColor EdgeColor
        {
            get { return this.edgeColor; }
            set
            {
                this.edgeColor = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.EdgeColor = value;
            }
        }

        public bool HasDashedEdges
        {
            get { return this.hasDashedEdges; }
            set
            {
                this.hasDashedEdges = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.HasDashedEdges = value;
            }
        }

        #region Overrides

        public override XcColor DrawColor
        {
            get { return base.DrawColor; }
            set
            {
                base.DrawColor = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.DrawColor = value;
            }
        }

        public override XcColor? OverrideDrawColor
        {
            get { return base.OverrideDrawColor; }
            set
            {
                base.OverrideDrawColor = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.OverrideDrawColor = value;
            }
        }

        public override XcColor HighlightColor
        {
            get { return base.HighlightColor; }
            set
            {
                base.HighlightColor = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.HighlightColor = value;
            }
        }

        public override bool IsVisible
        {
            get { return base.IsVisible; }
            set
            {
                base.IsVisible = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.IsVisible = value;
            }
        }

        public override bool IsHighlighted
        {
            get { return base.IsHighlighted; }
            set
            {
                base.IsHighlighted = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.IsHighlighted = value;
            }
        }

        public override bool IsTransparent
        {
            get { return base.IsTransparent; }
            set
            {
                base.IsTransparent = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.IsTransparent = value;
            }
        }

        public override bool HitTestable
        {
            get { return base.HitTestable; }
            set
            {
                base.HitTestable = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.HitTestable = value;
            }
        }

        public override XcMatrix Transform
        {
            get { return base.Transform; }
            set
            {
                base.Transform = value;
                foreach (XcMesh mesh in Meshes)
                    mesh.Transform = value;
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// The insertion point in the world, or the center of the model when it has none
        /// </summary>
        public XcVector3 GetOrigin()
        {
            if (InsertionPoint.HasValue && Meshes.Count > 0)
                return XcVector3.TransformPosition(InsertionPoint.Value, Meshes[0].Transform);
            XcExtents ext = GetExtents(true);
            return ext == null ? XcVector3.Zero : ext.GetCenterPoint();
        }

        public List<XcFace> GetSimpleFaces(bool useTransform = true)
        {
            List<XcFace> faces = new List<XcFace>();
            foreach (XcMesh mesh in Meshes)
            {
                foreach (XcFace face in mesh.SimpleFaces)
                {
                    if (useTransform)
                        face.TransformBy(mesh.Transform);
                    faces.Add(face);
                }
            }
            return faces;
        }

        public List<XcLine> GetSimpleEdges(bool useTransform = true)
        {
            List<XcLine> lines = new List<XcLine>();
            foreach (XcMesh mesh in Meshes)
            {
                foreach (XcLine line in mesh.SimpleEdges)
                {
                    if (useTransform)
                        line.TransformBy(mesh.Transform);
                    lines.Add(line);
                }
            }
            return lines;
        }

        public List<XcTriangle> GetTriangles(bool useTransform)
        {
            List<XcTriangle> tris = new List<XcTriangle>();
            foreach (XcMesh mesh in Meshes)
            {
                foreach (XcTriangle tri in mesh.MeshData.GetTriangles())
                {
                    if (useTransform)
                        tri.TransformBy(mesh.Transform);
                    tris.Add(tri);
                }
            }
            return tris;
        }

        /// <summary>
        /// The distinct vertices of all meshes
        /// </summary>
        public List<XcVector3> GetPoints(bool useTransform)
        {
            HashSet<XcVector3> points = new HashSet<XcVector3>();
            foreach (XcMesh mesh in Meshes)
            {
                foreach (XcVector3 v in mesh.MeshData.Vertices)
                    points.Add(useTransform ? XcVector3.TransformPosition(v, mesh.Transform) : v);
            }
            return points.ToList();
        }

        /// <summary>
        /// The winged edge faces of all meshes, in mesh space
        /// </summary>
        public List<WeFace> GetFaces()
        {
            List<WeFace> faces = new List<WeFace>();
            foreach (XcMesh mesh in Meshes)
                faces.AddRange(mesh.GetWingedEdgeData().Faces);
            return faces;
        }

        public int GetTriangleCount()
        {
            return Meshes.Sum(m => m.MeshData.Vertices.Length / 3);
        }

        /// <summary>
        /// The top face: the highest of the six largest faces
        /// </summary>
        public XcFace GetConcreteTop()
        {
            List<XcFace> allFaces = GetSimpleFaces(true);
            XcFace top = null;
            float highestCenter = float.MinValue;
            foreach (XcFace face in allFaces.OrderByDescending(f => f.Area).Take(6))
            {
                float center = face.GetExtents(true).GetCenterPoint().Z;
                if (center > highestCenter)
                {
                    highestCenter = center;
                    top = face;
                }
            }
            return top;
        }

        /// <summary>
        /// The axes of a plate: the direction of the longest outline edge of its largest face, and the direction across it in that face
        /// </summary>
        public bool GetPlateAxes(ref XcVector3 longAxis, ref XcVector3 shortAxis)
        {
            XcFace face = GetSimpleFaces(true).OrderByDescending(f => f.Area).FirstOrDefault();
            if (face == null || face.Polygons.Count == 0 || face.Polygons[0].Points.Count < 2)
                return false;

            List<XcVector3> pts = face.Polygons[0].Points;
            XcVector3 longest = XcVector3.Zero;
            for (int i = 0; i < pts.Count; i++)
            {
                XcVector3 edge = pts[(i + 1) % pts.Count] - pts[i];
                if (edge.LengthSquared > longest.LengthSquared)
                    longest = edge;
            }
            XcVector3 normal = face.GetFacingDirection(false);
            if (longest.LengthSquared == 0 || GeomUtils.IsVectorNaN(normal))
                return false;

            longAxis = longest.Normalized();
            shortAxis = XcVector3.Cross(normal, longAxis).Normalized();
            return true;
        }

        public XcModel Clone()
        {
            XcModel ret = new XcModel()
            {
                Name = Name,
                Label = Label,
                InsertionPoint = InsertionPoint,
                InsertionXDir = InsertionXDir,
                InsertionYDir = InsertionYDir,
                InsertionZDir = InsertionZDir,
                EntityId = EntityId,
                Tag = Tag
            };
            foreach (XcMesh mesh in Meshes)
                ret.Meshes.Add(mesh.Clone(true));
            ret.shadingMode = shadingMode;
            ret.edgeColor = edgeColor;
            ret.hasDashedEdges = hasDashedEdges;
            ret.HasDrawColor = HasDrawColor;
            return ret;
        }

        #endregion

        #region Overridden Methods

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = null;
            foreach (XcMesh mesh in Meshes)
            {
                XcExtents meshExt = mesh.GetExtents(useTransform);
                if (meshExt == null)
                    continue;
                if (ext == null)
                    ext = new XcExtents();
                ext.AddExtents(meshExt);
            }
            return ext;
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo info = null;
            foreach (XcMesh mesh in Meshes)
            {
                if (!mesh.HitTestable)
                    continue;
                HitInfo tmpInfo = mesh.HitTest(x, y, ray, transformUtils);
                if (tmpInfo != null && (info == null || tmpInfo.Distance < info.Distance))
                {
                    info = new HitInfo()
                    {
                        Geometry = this,
                        HitPoint = tmpInfo.HitPoint,
                        Distance = tmpInfo.Distance,
                        InnerHitInfo = tmpInfo
                    };
                }
            }
            return info;
        }

        #endregion
    }
}
