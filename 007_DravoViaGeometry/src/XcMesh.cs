using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A triangle mesh: its vertices (three a triangle) are in MeshData, in the mesh's own space; Transform places them in the world
    /// </summary>
    public class XcMesh : XcGeometry
    {
        #region Private Variables

        private XcMeshData meshData = new XcMeshData();
        private XcExtents extents = null;

        #endregion

        #region Public Properties

        public XcMeshData MeshData
        {
            get { return this.meshData; }
            set
            {
                this.meshData = value;
                this.extents = null;
                OnNeedsOctreeUpdate();
            }
        }

        public eShadingMode ShadingMode { get; set; } = eShadingMode.ShadedWithEdges;
        public XcColor EdgeColor { get; set; } = XcColor.Black;
        public XcColor OutlineColor { get; set; } = XcColor.Black;
        public float OutlineThickness { get; set; } = 0f;
        public XcVector3 Origin { get; set; } = XcVector3.Zero;
        public eTopMostPriority TopMostPriority { get; set; } = eTopMostPriority.None;
        public bool DrawDoubleSided { get; set; } = false;
        public bool HasDashedEdges { get; set; } = false;
        public bool DrawLit { get; set; } = true;

        /// <summary>
        /// Set when the mesh data changed, so that the renderer builds the buffers again
        /// </summary>
        public bool ResetVertexBufferObjects { get; set; } = false;

        /// <summary>
        /// Vertex indicies of the sharp edges, two an edge
        /// </summary>
        public uint[] SimpleEdgeIndicies
        {
            get { return MeshData.SimpleEdgeIndicies; }
            set { MeshData.SimpleEdgeIndicies = value; }
        }

        /// <summary>
        /// The sharp edges of the mesh, in mesh space (a new list every call)
        /// </summary>
        public List<XcLine> SimpleEdges
        {
            get
            {
                EnsureSimpleData();
                List<XcLine> lines = new List<XcLine>();
                uint[] idx = SimpleEdgeIndicies;
                for (int i = 0; i + 1 < idx.Length; i += 2)
                {
                    lines.Add(new XcLine(MeshData.Vertices[idx[i]], MeshData.Vertices[idx[i + 1]]) { DrawColor = EdgeColor });
                }
                return lines;
            }
        }

        /// <summary>
        /// The flat faces of the mesh (coplanar triangles joined, with their outlines), in mesh space, untransformed (a new
        /// list every call)
        /// </summary>
        public List<XcFace> SimpleFaces
        {
            get
            {
                EnsureSimpleData();
                List<XcFace> faces = new List<XcFace>();
                foreach (XcFaceData faceData in MeshData.SimpleFaces)
                {
                    XcFace face = new XcFace() { DrawColor = DrawColor };
                    foreach (uint tri in faceData.SimpleFaceIndicies)
                    {
                        face.Triangles.Add(new XcTriangle(MeshData.Vertices[tri * 3], MeshData.Vertices[tri * 3 + 1], MeshData.Vertices[tri * 3 + 2]));
                    }
                    if (faceData.SimpleFacePolygons != null)
                    {
                        foreach (uint[] poly in faceData.SimpleFacePolygons)
                        {
                            face.Polygons.Add(new XcLines(poly.Select(i => MeshData.Vertices[i]).ToList()));
                        }
                    }
                    faces.Add(face);
                }
                return faces;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the winged edge structure of the mesh; it also fills the simple edges and faces of the mesh data
        /// </summary>
        public WingedEdgeData GetWingedEdgeData()
        {
            return new WingedEdgeData(this);
        }

        /// <summary>
        /// Sets one flat normal a triangle
        /// </summary>
        public void CreateNormals()
        {
            XcVector3[] verts = MeshData.Vertices;
            XcVector3[] normals = new XcVector3[verts.Length];
            for (int i = 0; i + 2 < verts.Length; i += 3)
            {
                XcVector3 normal = XcVector3.Cross(verts[i + 1] - verts[i], verts[i + 2] - verts[i]);
                normal.Normalize();
                normals[i] = normal;
                normals[i + 1] = normal;
                normals[i + 2] = normal;
            }
            MeshData.Normals = normals;
            MeshData.NormalsGenerated = true;
            ResetVertexBufferObjects = true;
        }

        /// <summary>
        /// Turns every triangle around (reverses its winding and its normals)
        /// </summary>
        public void ReverseNormals()
        {
            XcVector3[] verts = MeshData.Vertices;
            XcVector3[] normals = MeshData.Normals;
            for (int i = 0; i + 2 < verts.Length; i += 3)
            {
                (verts[i + 1], verts[i + 2]) = (verts[i + 2], verts[i + 1]);
                if (normals != null && normals.Length == verts.Length)
                {
                    (normals[i + 1], normals[i + 2]) = (normals[i + 2], normals[i + 1]);
                    for (int j = i; j < i + 3; j++)
                        normals[j] = -normals[j];
                }
            }
            MeshData.SimpleDataGenerated = false;
            ResetVertexBufferObjects = true;
        }

        /// <summary>
        /// Moves the vertices themselves by the matrix
        /// </summary>
        public void TransformBy(XcMatrix mat)
        {
            XcVector3[] verts = MeshData.Vertices;
            for (int i = 0; i < verts.Length; i++)
                verts[i] = XcVector3.TransformPosition(verts[i], mat);

            XcVector3[] normals = MeshData.Normals;
            if (normals != null)
            {
                for (int i = 0; i < normals.Length; i++)
                    normals[i] = XcVector3.TransformVector(normals[i], mat).Normalized();
            }
            extents = null;
            ResetVertexBufferObjects = true;
            OnNeedsOctreeUpdate();
        }

        /// <summary>
        /// A copy of the mesh; with copyMeshData the vertex data is copied too, else both share it
        /// </summary>
        public XcMesh Clone(bool copyMeshData)
        {
            XcMesh ret = (XcMesh)MemberwiseClone();
            if (copyMeshData)
                ret.meshData = MeshData.Clone();
            ret.BuffersToDelete = new int[0];
            ret.TexturesToDelete = new int[0];
            return ret;
        }

        #endregion

        #region Overridden Methods

        public override XcExtents GetExtents(bool useTransform = true)
        {
            if (MeshData.Vertices == null || MeshData.Vertices.Length == 0)
                return null;

            if (!useTransform)
            {
                if (extents == null)
                {
                    extents = new XcExtents();
                    extents.AddPoints(MeshData.Vertices);
                }
                return extents;
            }

            XcExtents ext = new XcExtents();
            XcMatrix transform = Transform;
            foreach (XcVector3 v in MeshData.Vertices)
                ext.AddPoint(XcVector3.TransformPosition(v, transform));
            return ext;
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            XcVector3[] verts = MeshData.Vertices;
            if (verts == null || verts.Length < 3)
                return null;

            // the ray in mesh space
            XcMatrix inverted = InvertedTransform;
            XcVector3 origin = XcVector3.TransformPosition(ray.Origin, inverted);
            XcVector3 direction = XcVector3.TransformVector(ray.Direction, inverted);

            HitInfo info = null;
            float[] uv = new float[2];
            for (int i = 0; i + 2 < verts.Length; i += 3)
            {
                float lambda = 0;
                if (GeomUtils.isect_ray_tri_v3(origin, direction, verts[i], verts[i + 1], verts[i + 2], ref lambda, ref uv))
                {
                    XcVector3 hitPoint = XcVector3.TransformPosition(origin + direction * lambda, Transform);
                    float distance = (hitPoint - ray.Origin).Length;
                    if (info == null || distance < info.Distance)
                    {
                        info = new HitInfo()
                        {
                            Geometry = this,
                            HitPoint = hitPoint,
                            Distance = distance,
                            SubIndex = i / 3
                        };
                    }
                }
            }
            return info;
        }

        #endregion

        #region Private Methods

        private void EnsureSimpleData()
        {
            if (!MeshData.SimpleDataGenerated)
                GetWingedEdgeData();
        }

        #endregion
    }
}
