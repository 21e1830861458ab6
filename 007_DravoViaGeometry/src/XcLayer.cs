using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A named list of geometry in a scene, drawn and hit-tested together; LayerLock guards the list against other threads
    /// </summary>
    public class XcLayer
    {
        #region Private Variables

        private readonly List<XcGeometry> geometry = new List<XcGeometry>();
        private BoundsOctree<XcGeometry> octree = null;
        private int octreeGeometryCount = -1;

        #endregion

        #region Public Properties

        public List<XcGeometry> Geometry
        {
            get { return this.geometry; }
        }

        public string Name { get; set; }
        public int Order { get; set; } = 0;
        public bool IsVisible { get; set; } = true;
        public bool HitTestEnabled { get; set; } = true;
        public bool IsDepthBufferEnabled { get; set; } = true;
        public bool IsSectionable { get; set; } = true;

        /// <summary>
        /// When cleared, the layer is left out of the scene's extents (screen texts, axes, scale)
        /// </summary>
        public bool ExtentsEnabled { get; set; } = true;

        /// <summary>
        /// Drawn over the scene in screen space
        /// </summary>
        public bool IsHUDLayer { get; set; } = false;

        /// <summary>
        /// A camera the layer is drawn with instead of the scene's
        /// </summary>
        public XcCamera CameraOverride { get; set; }

        /// <summary>
        /// The flag of the frame being drawn; a geometry whose DrawnFlag equals it was drawn already in this frame
        /// </summary>
        public byte DrawnFlag { get; set; } = 0;

        /// <summary>
        /// Held while the geometry list is changed or walked
        /// </summary>
        public object LayerLock { get; } = new object();

        /// <summary>
        /// Set when geometry was moved (a geometry in the octree raises NeedsOctreeUpdate), so that the octree is built again
        /// before it is used (it is also built again when the number of geometry changed)
        /// </summary>
        public bool NeedsExtentsUpdate { get; set; } = true;

        /// <summary>
        /// The geometry of the layer by its world extents, for ray hit tests
        /// </summary>
        public BoundsOctree<XcGeometry> Octree
        {
            get
            {
                if (octree == null || NeedsExtentsUpdate || octreeGeometryCount != Geometry.Count)
                    GenerateOctree();
                return octree;
            }
        }

        #endregion

        #region Public Methods

        public void Clear()
        {
            lock (LayerLock)
            {
                Geometry.Clear();
            }
            NeedsExtentsUpdate = true;
        }

        public void IterateLayerDrawFlag()
        {
            DrawnFlag++;
            if (DrawnFlag == 0)
                DrawnFlag = 1;
        }

        public void GenerateOctree()
        {
            XcExtents ext = GetExtents() ?? new XcExtents(XcVector3.Zero, new XcVector3(1));
            float size = System.Math.Max(ext.MaxLength, 1f);
            octree = new BoundsOctree<XcGeometry>(size, ext.GetCenterPoint(), size / 64f, 1.2f);
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                {
                    geom.NeedsOctreeUpdate -= OnNeedsOctreeUpdate;
                    geom.NeedsOctreeUpdate += OnNeedsOctreeUpdate;
                    XcExtents geomExt = geom.GetExtents(true);
                    if (geomExt != null && geomExt.MinX <= geomExt.MaxX)
                        octree.Add(geom, geomExt);
                }
                octreeGeometryCount = Geometry.Count;
            }
            NeedsExtentsUpdate = false;
        }

        public XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = null;
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                {
                    XcExtents geomExt = geom.GetExtents(useTransform);
                    if (geomExt == null || geomExt.MinX > geomExt.MaxX)
                        continue;
                    if (ext == null)
                        ext = new XcExtents();
                    ext.AddExtents(geomExt);
                }
            }
            return ext;
        }

        public XcExtents GetVisibleExtents(bool useTransform = true)
        {
            XcExtents ext = null;
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                {
                    XcExtents geomExt = null;
                    if (geom is XcGeometryGroup group)
                        geomExt = group.GetVisibleExtents(useTransform);
                    else if (geom.IsVisible)
                        geomExt = geom.GetExtents(useTransform);
                    if (geomExt == null || geomExt.MinX > geomExt.MaxX)
                        continue;
                    if (ext == null)
                        ext = new XcExtents();
                    ext.AddExtents(geomExt);
                }
            }
            return ext;
        }

        /// <summary>
        /// All hits of the ray on the layer's hit-testable geometry, nearest first
        /// </summary>
        public List<HitInfo> HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            List<HitInfo> hits = new List<HitInfo>();
            if (!HitTestEnabled)
                return hits;

            List<XcGeometry> candidates;
            lock (LayerLock)
            {
                candidates = Geometry.ToList();
            }
            foreach (XcGeometry geom in candidates)
            {
                if (!geom.HitTestable || !geom.IsVisible)
                    continue;
                HitInfo hit = geom.HitTest(x, y, ray, transformUtils);
                if (hit != null)
                    hits.Add(hit);
            }
            hits.Sort();
            return hits;
        }

        /// <summary>
        /// All hits at the screen point; with useOctree only geometry whose extents the ray crosses is tested
        /// </summary>
        public List<HitInfo> HitTest(int x, int y, ITransformUtils transformUtils, bool perspective, bool useOctree)
        {
            XcRay ray = transformUtils.GetRay(x, y, perspective);
            if (!useOctree)
                return HitTest(x, y, ray, transformUtils);

            List<HitInfo> hits = new List<HitInfo>();
            if (!HitTestEnabled)
                return hits;
            List<XcGeometry> candidates = new List<XcGeometry>();
            Octree.GetColliding(candidates, ray);
            foreach (XcGeometry geom in candidates)
            {
                if (!geom.HitTestable || !geom.IsVisible)
                    continue;
                HitInfo hit = geom.HitTest(x, y, ray, transformUtils);
                if (hit != null)
                    hits.Add(hit);
            }
            hits.Sort();
            return hits;
        }

        /// <summary>
        /// The geometry of the entity with the given id
        /// </summary>
        public XcGeometry GetEntity(int entityId)
        {
            lock (LayerLock)
            {
                return Geometry.FirstOrDefault(g => g.EntityId == entityId);
            }
        }

        public void UnHighlight()
        {
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                    geom.IsHighlighted = false;
            }
        }

        public int GetTriangleCount()
        {
            int count = 0;
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                    count += CountVertices(geom) / 3;
            }
            return count;
        }

        public int GetVertexCount()
        {
            int count = 0;
            lock (LayerLock)
            {
                foreach (XcGeometry geom in Geometry)
                    count += CountVertices(geom);
            }
            return count;
        }

        public override string ToString()
        {
            return Name + " (" + Geometry.Count + ")";
        }

        #endregion

        #region Private Methods

        private void OnNeedsOctreeUpdate(object sender, System.EventArgs e)
        {
            NeedsExtentsUpdate = true;
        }

        private static int CountVertices(XcGeometry geom)
        {
            if (geom is XcMesh mesh)
                return mesh.MeshData.Vertices?.Length ?? 0;
            if (geom is XcModel model)
                return model.Meshes.Sum(m => m.MeshData.Vertices?.Length ?? 0);
            if (geom is XcGeometryGroup group)
                return group.Geometry.Sum(CountVertices);
            return 0;
        }

        #endregion
    }
}
