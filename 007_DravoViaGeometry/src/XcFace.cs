/*
 * Holds a face as a list of triangles plus outline polylines, and turns them into renderable
 * children. OnRebuild packs every triangle into one XcMesh with per-triangle normals and, when
 * DrawOutlines is set, adds the polygons next to it. Area, Perimeter and the two extents boxes are
 * computed on first read and cached in fields that start as NaN or null. TransformBy rewrites the
 * vertex coordinates in place, clears the extents caches and sets NeedsRebuild. Transform is
 * copied to the mesh and is used for transformed extents, facing direction and PointInFace.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DravoVia.Geometry
{
    public class XcFace : XcRebuildableGeometry
    {
        #region Private Variables

        /// <summary>
        /// NaN marks the area as not yet computed; the Area getter fills it once and keeps that
        /// value from then on.
        /// </summary>
        private float area = float.NaN;
        /// <summary>
        /// Stays NaN until Perimeter finds at least one polygon; with none, NaN is what Perimeter
        /// returns.
        /// </summary>
        private float perimeter = float.NaN;
        /// <summary>
        /// Bounds of the raw vertex coordinates; null means either not yet computed or no triangles
        /// were present.
        /// </summary>
        private XcExtents extents = null;
        /// <summary>
        /// Bounds after applying Transform; cleared by the Transform setter and by TransformBy so
        /// GetExtents(true) builds it again.
        /// </summary>
        private XcExtents transformedExtents = null;
        /// <summary>
        /// The properties below expose these live lists; editing them directly clears no cached
        /// area, perimeter or extents and does not set NeedsRebuild.
        /// </summary>
        private readonly List<XcTriangle> triangles = new List<XcTriangle>();//XcTriangle
        private readonly List<XcLines> polygons = new List<XcLines>();//XcLines
        private bool drawOutlines = false;
        private eTopMostPriority topMostPriority = eTopMostPriority.Plane;
        private bool drawDoubleSided = true;

        #endregion

        #region Public Properties

        public List<XcTriangle> Triangles
        {
            get { return this.triangles; }
        }

        public List<XcLines> Polygons
        {
            get { return this.polygons; }
        }

        /// <summary>
        /// The value only reaches the mesh in OnRebuild, and this setter does not set NeedsRebuild,
        /// so a change shows after the next rebuild.
        /// </summary>
        public bool DrawDoubleSided
        {
            get { return this.drawDoubleSided; }
            set { drawDoubleSided = value; }
        }

        public override XcMatrix Transform
        {
            get { return base.Transform; }
            // Only the transformed-extents cache is cleared here; the raw extents do not depend on
            // Transform.
            set
            {
                base.Transform = value;
                transformedExtents = null;
            }
        }

        public override XcColor DrawColor
        {
            get { return base.DrawColor; }
            // Pushes the colour to every current child before storing it on the base.
            set
            {
                foreach (XcGeometry geom in Geometry)
                {
                    geom.DrawColor = value;
                }
                base.DrawColor = value;
            }
        }


        public float Area
        {
            get
            {
                // The sum of the triangle areas, e.g. triangles of area 2 and 3 give 5; it is
                // computed once and then cached.
                if (float.IsNaN(area))
                {
                    area = 0;
                    foreach (XcTriangle tri in Triangles)
                    {
                        area += tri.GetArea();
                    }
                }
                return area;
            }
        }

        public float Perimeter
        {
            get
            {
                if (!float.IsNaN(perimeter))
                    return perimeter;
                // Only the first polygon's length is used; any further polygons are not counted.
                if (Polygons.Count > 0)
                    perimeter = Polygons[0].GetTotalLength();
                return perimeter;
            }
        }

        public bool DrawOutlines
        {
            get { return this.drawOutlines; }
            // NeedsRebuild is set so that OnRebuild adds the outline polygons to Geometry or
            // leaves them out.
            set
            {
                this.drawOutlines = value;
                NeedsRebuild = true;
            }
        }

        public eTopMostPriority TopMostPriority
        {
            get { return this.topMostPriority; }
            // Pushed to every XcMesh child now; OnRebuild also copies it into each new mesh.
            set
            {
                this.topMostPriority = value;

                foreach (XcMesh mesh in Geometry.OfType<XcMesh>())
                {
                    mesh.TopMostPriority = value;
                }
            }
        }

        #endregion

        #region Constructor


        public XcFace()
        {
            // Flagged from the start so a mesh gets built from the triangles added before the
            // first rebuild.
            NeedsRebuild = true;
        }

        #endregion

        #region Protected Methods


        /// <summary>
        /// Replaces all children with a fresh mesh, plus the outlines when DrawOutlines is set.
        /// </summary>
        protected override void OnRebuild()
        {
            // The old mesh's four buffer ids go into BuffersToDelete before Geometry.Clear removes
            // that mesh from the child list.
            if (Geometry != null)
                if (Geometry.Any(a => a is XcMesh))
                {
                    XcMesh gm = (XcMesh)Geometry.First(a => a is XcMesh);
                    BuffersToDelete = new int[]
                    {gm.MeshData.EdgesBufferId,
                     gm.MeshData.NormalBufferId,
                     gm.MeshData.TextureCoordBufferId,
                     gm.MeshData.VertexBufferId};
                }

            Geometry.Clear();

            // Outlines are added first, so after a rebuild the mesh is always the last child.
            if (DrawOutlines)
                Geometry.AddRange(Polygons);

            XcMeshData meshData = new XcMeshData();
            List<XcVector3> verts = new List<XcVector3>();
            List<XcVector3> normals = new List<XcVector3>();
            // Builds an unindexed triangle list: three vertices per triangle, each with that
            // triangle's own normal, so Normals stays index-aligned with Vertices. For example, 2
            // triangles give 6 vertices and 6 normals, and each triangle is shaded flat.
            foreach (XcTriangle tri in Triangles)
            {
                verts.Add(tri.Vertex1);
                verts.Add(tri.Vertex2);
                verts.Add(tri.Vertex3);

                XcVector3 normal = tri.GetNormal();
                normals.Add(normal);
                normals.Add(normal);
                normals.Add(normal);
            }
            meshData.Vertices = verts.ToArray();
            meshData.Normals = normals.ToArray();

            // The mesh takes the face's current Transform, colour, priority, sidedness and
            // highlight state.
            XcMesh mesh = new XcMesh();
            mesh.Transform = Transform;
            mesh.MeshData = meshData;
            mesh.DrawColor = DrawColor;
            mesh.TopMostPriority = TopMostPriority;
            mesh.DrawDoubleSided = DrawDoubleSided;
            mesh.IsHighlighted = IsHighlighted;
            Geometry.Add(mesh);
        }

        #endregion

        #region Public Methods

        public void CreateTransformedExtents()
        {
            // With no triangles the cache is set to null, so GetExtents(true) returns null.
            // Otherwise each vertex is passed through Transform and added to the box.
            if (Triangles.Count < 1)
            {
                transformedExtents = null;
                return;
            }
            transformedExtents = new XcExtents();
            foreach (XcTriangle tri in Triangles)
            {
                XcVector3 vert1 = XcVector3.TransformPosition(tri.Vertex1, Transform);
                XcVector3 vert2 = XcVector3.TransformPosition(tri.Vertex2, Transform);
                XcVector3 vert3 = XcVector3.TransformPosition(tri.Vertex3, Transform);
                transformedExtents.AddPoint(vert1);
                transformedExtents.AddPoint(vert2);
                transformedExtents.AddPoint(vert3);
            }
        }

        public void CreateExtents()
        {
            // Works the same way as CreateTransformedExtents, but on the untransformed
            // coordinates.
            if (Triangles.Count < 1)
            {
                this.extents = null;
                return;
            }
            this.extents = new XcExtents();
            foreach (XcTriangle tri in Triangles)
            {
                this.extents.AddPoint(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                this.extents.AddPoint(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                this.extents.AddPoint(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
            }
        }

        /// <summary>
        /// Uses only the first triangle, always asking it with false, so the result stands for the
        /// whole face only if all triangles face the same way. An empty face gives XcVector3.Zero.
        /// </summary>
        public XcVector3 GetFacingDirection(bool useTransform = false)
        {
            if (Triangles.Count > 0)
            {
                XcVector3 dir = Triangles[0].GetFacingDirection(false);
                if (!useTransform)
                    return dir;
                return XcVector3.TransformVector(dir, Transform);
            }
            return XcVector3.Zero;
        }

        /// <summary>
        /// Averages the directions that are not NaN. The mean is not renormalised, e.g. (1,0,0) and
        /// (0,1,0) give (0.5,0.5,0). An empty or all-NaN face gives Zero.
        /// </summary>
        public XcVector3 GetAveragedFacingDirection(bool validateTriangle = false)
        {
            XcVector3 ret = XcVector3.Zero;
            int count = 0;
            foreach (XcTriangle tri in Triangles)
            {
                XcVector3 tmp = tri.GetFacingDirection(validateTriangle);
                if (!GeomUtils.IsVectorNaN(tmp))
                {
                    ret = ret + tmp;
                    count++;
                }
            }
            if (count > 0)
                ret = ret / count;
            return ret;
        }

        public XcVector3 GetCenterPoint(bool useTransform = true)
        {
            // Gives the centre of the extents box, not a centroid of the area, and uses
            // transformed coordinates by default.
            return GetExtents(useTransform).GetCenterPoint();
        }

        /// <summary>
        /// Bakes mat into the triangle and polygon coordinates, leaving Transform unchanged. Both
        /// extents caches are cleared and the mesh is flagged for rebuild, while the Area and
        /// Perimeter caches are kept.
        /// </summary>
        public void TransformBy(XcMatrix mat)
        {
            this.extents = null;
            this.transformedExtents = null;
            foreach (XcTriangle tri in Triangles)
            {
                tri.TransformBy(mat);
            }
            foreach (XcLines ln in Polygons)
            {
                ln.TransformBy(mat);
            }
            this.NeedsRebuild = true;
        }

        /// <summary>
        /// Builds the requested box lazily; either result is null for a face with no triangles.
        /// </summary>
        public override XcExtents GetExtents(bool useTransform = true)
        {
            if (useTransform)
            {
                if (this.transformedExtents == null)
                {
                    CreateTransformedExtents();
                }
                return this.transformedExtents;
            }
            else
            {
                if (this.extents == null)
                {
                    CreateExtents();
                }
                return this.extents;
            }
        }

        /// <summary>
        /// Deep-copies triangles and polygons. Only DrawColor and HighlightColor are carried over;
        /// other settings keep a new face's defaults. Rebuild is called on the copy before it is
        /// returned.
        /// </summary>
        public XcFace Clone()
        {
            XcFace ret = new XcFace()
            {
                DrawColor = this.DrawColor,
                HighlightColor = this.HighlightColor
            };
            foreach (XcTriangle tri in Triangles)
            {
                ret.Triangles.Add(tri.Clone());
            }
            foreach (XcLines line in Polygons)
            {
                ret.Polygons.Add(line.Clone());
            }
            ret.Rebuild();
            return ret;
        }

        public XcVector3[] GetVerticies()
        {
            // Collects distinct vertices through a HashSet, so sharing depends on XcVector3
            // equality and the result order does not follow triangle order. GetDrawingVerticies
            // gives the per-triangle list instead.
            HashSet<XcVector3> verts = new HashSet<XcVector3>();
            foreach (XcTriangle tri in Triangles)
            {
                verts.Add(tri.Vertex1);
                verts.Add(tri.Vertex2);
                verts.Add(tri.Vertex3);
            }
            return verts.ToArray();
        }

        /// <summary>
        /// Rotates the face's own coordinates in two steps so that its facing direction points
        /// along +Z. Each rotation is made about the model's extents centre: move the centre to the
        /// origin, rotate, move it back. Nothing happens when the angle to UnitZ is at most .0872
        /// or at least 3.0545.
        /// </summary>
        public void AxisAlignFace(XcModel model)
        {
            float angle = XcVector3.CalculateAngle(GetFacingDirection(), XcVector3.UnitZ);
            if (angle > .0872f)
                if (angle < 3.0545)
                {
                    // Step one turns about Z so that cross(UnitZ, facing) lines up with UnitX.
                    // CalculateAngle gives no sign, so rot1 is tested on cross, and the 2π
                    // complement is used when rot1 misses UnitX by more than .01.
                    XcVector3 cross = XcVector3.Cross(XcVector3.UnitZ, GetFacingDirection());
                    float angle1 = XcVector3.CalculateAngle(cross, XcVector3.UnitX);
                    float invertAngle1 = (float)(2 * Math.PI) - angle1;
                    XcMatrix rot1 = XcMatrix.CreateRotationZ(angle1);
                    XcMatrix invRot1 = XcMatrix.CreateRotationZ(invertAngle1);
                    XcMatrix modelMid = XcMatrix.CreateTranslation(model.GetExtents(true).GetCenterPoint());
                    XcMatrix modelMidInverse = XcMatrix.CreateTranslation(-model.GetExtents(true).GetCenterPoint());
                    if (GeomUtils.VectorEquals(XcVector3.TransformVector(cross, rot1), XcVector3.UnitX, .01f))
                    {
                        this.TransformBy(modelMidInverse);
                        this.TransformBy(rot1);
                        this.TransformBy(modelMid);
                    }
                    else
                    {
                        this.TransformBy(modelMidInverse);
                        this.TransformBy(invRot1);
                        this.TransformBy(modelMid);
                    }
                    // Step two: the facing direction is now perpendicular to X, so a turn about X
                    // by its remaining angle to Z finishes the job, with the sign chosen by
                    // testing which rotation lands on UnitZ.
                    angle = XcVector3.CalculateAngle(GetFacingDirection(), XcVector3.UnitZ);
                    float invertAngle2 = (float)(2 * Math.PI) - angle;
                    XcMatrix rot2 = XcMatrix.CreateRotationX(angle);
                    XcMatrix invRot2 = XcMatrix.CreateRotationX(invertAngle2);
                    modelMid = XcMatrix.CreateTranslation(model.GetExtents(true).GetCenterPoint());
                    modelMidInverse = XcMatrix.CreateTranslation(-model.GetExtents(true).GetCenterPoint());
                    if (GeomUtils.VectorEquals(XcVector3.TransformVector(GetFacingDirection(), rot2), XcVector3.UnitZ, .01f))
                    {
                        this.TransformBy(modelMidInverse);
                        this.TransformBy(rot2);
                        this.TransformBy(modelMid);
                    }
                    else
                    {
                        this.TransformBy(modelMidInverse);
                        this.TransformBy(invRot2);
                        this.TransformBy(modelMid);
                    }
                }
        }

        #endregion

        #region Overridden Methods
        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo info = null;

            // Every triangle is tested with the same ray and the nearest hit by Distance is kept,
            // with ties going to the earlier triangle. The result wraps that hit as InnerHitInfo
            // with this face as Geometry, or is null when nothing is hit.
            foreach (XcTriangle tri in Triangles)
            {
                HitInfo tmpInfo = tri.HitTest(x, y, ray, transformUtils);
                if (tmpInfo != null)
                {
                    if (info == null)
                    {
                        info = new HitInfo()
                        {
                            Geometry = this,
                            InnerHitInfo = tmpInfo,
                            HitPoint = tmpInfo.HitPoint,
                            Distance = tmpInfo.Distance,
                        };
                    }
                    else if (tmpInfo.Distance < info.Distance)
                    {
                        info.InnerHitInfo = tmpInfo;
                        info.HitPoint = tmpInfo.HitPoint;
                        info.Distance = tmpInfo.Distance;
                    }
                }
            }

            return info;
        }

        public bool PointInFace(XcVector3 point)
        {
            // The point is mapped through InvertedTransform to match the untransformed triangle
            // vertices; the first triangle that contains it returns true.
            point = XcVector3.TransformPosition(point, InvertedTransform);
            foreach (XcTriangle tri in Triangles)
            {
                if (tri.PointInTriangle(point))
                    return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Reading Area and Perimeter fills their caches; Perimeter prints NaN when the face
            // has no polygons.
            return GetType().Name + " Area: " + this.Area.ToString() + " Perimeter: " + this.Perimeter.ToString() + " Triangle Count: " + this.Triangles.Count.ToString();
        }

        public XcVector3[] GetDrawingVerticies()
        {
            // Three slots per triangle in Triangles order, with duplicates kept; triangle i fills
            // i*3 to i*3+2, e.g. triangle 2 fills slots 6, 7 and 8.
            XcVector3[] data = new XcVector3[Triangles.Count * 3];
            for (int i = 0; i < Triangles.Count; i++)
            {
                data[i * 3] = Triangles[i].Vertex1;
                data[i * 3 + 1] = Triangles[i].Vertex2;
                data[i * 3 + 2] = Triangles[i].Vertex3;
            }
            return data;
        }

        #endregion
    }
}
