using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using Xunit;

namespace DravoVia.Tests.Geometry
{
    public class SceneGeometryTests
    {
        // Screen-to-world conversion that gives the same ray for every screen point
        class FixedRay : ITransformUtils
        {
            readonly XcRay ray;
            public FixedRay(XcRay ray) { this.ray = ray; }
            public XcRay GetRay(int screenX, int screenY, bool perspective) => ray;
            public XcVector3 ScreenToModel(float screenX, float screenY, float screenZ) => throw new System.NotSupportedException();
            public XcVector3 WorldToScreen(XcVector3 modelPt) => throw new System.NotSupportedException();
            public List<XcVector3> WorldToScreen(IEnumerable<XcVector3> points) => throw new System.NotSupportedException();
            public float PixelsToMeters(float pixels) => throw new System.NotSupportedException();
        }

        static XcMesh Box(float x, float y, float z, float size = 2)
        {
            return Modeller.CreateBox(new XcVector3(x, y, z), size, size, size);
        }

        [Fact]
        public void Ray_hits_a_moved_mesh_and_the_nearest_geometry_of_a_layer()
        {
            XcMesh mesh = Box(0, 0, 0);
            mesh.Transform = XcMatrix.CreateTranslation(5, 0, 0);

            HitInfo hit = mesh.HitTest(0, 0, new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ), null);
            Assert.NotNull(hit);
            Assert.Same(mesh, hit.Geometry);
            Assert.Equal(9f, hit.Distance, 4);
            Assert.True(GeomUtils.VectorEquals(new XcVector3(5, 0, 1), hit.HitPoint));
            Assert.Null(mesh.HitTest(0, 0, new XcRay(new XcVector3(0, 0, 10), -XcVector3.UnitZ), null));

            XcLayer layer = new XcLayer();
            XcMesh low = Box(5, 0, -5);
            XcMesh hidden = Box(5, 0, 5);
            hidden.IsVisible = false;
            XcModel model = new XcModel();
            model.Meshes.Add(mesh);
            layer.Geometry.AddRange(new XcGeometry[] { low, model, hidden });

            List<HitInfo> hits = layer.HitTest(0, 0, new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ), null);
            Assert.Equal(2, hits.Count); // the hidden box is not hit
            Assert.Same(model, hits[0].Geometry); // nearest first, the model's mesh inside
            Assert.Same(mesh, hits[0].InnerHitInfo.Geometry);
            Assert.Same(low, hits[1].Geometry);

            // the same through the layer's octree, the ray coming from the screen point
            List<HitInfo> octreeHits = layer.HitTest(0, 0, new FixedRay(new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ)), false, true);
            Assert.Equal(new XcGeometry[] { model, low }, octreeHits.Select(h => h.Geometry));
            layer.Geometry.Remove(low);
            Assert.Single(layer.HitTest(0, 0, new FixedRay(new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ)), false, true));
            // a model moved after the octree was built is hit where it now is
            model.Transform = XcMatrix.CreateTranslation(-5, 0, 0);
            Assert.Single(layer.HitTest(0, 0, new FixedRay(new XcRay(new XcVector3(-5, 0, 10), -XcVector3.UnitZ)), false, true));

            layer.HitTestEnabled = false;
            Assert.Empty(layer.HitTest(0, 0, new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ), null));
        }

        [Fact]
        public void Extents_of_layers_and_scene_leave_out_what_is_not_part_of_the_model()
        {
            XcLayer model = new XcLayer();
            model.Geometry.Add(Box(0, 0, 0));
            XcMesh moved = Box(0, 0, 0);
            moved.Transform = XcMatrix.CreateTranslation(10, 0, 0);
            model.Geometry.Add(moved);
            XcExtents layerExt = model.GetExtents();
            Assert.Equal(-1f, layerExt.MinX);
            Assert.Equal(11f, layerExt.MaxX);
            Assert.Equal(1f, model.GetExtents(false).MaxX); // without transforms both boxes are at the origin

            moved.IsVisible = false;
            Assert.Equal(1f, model.GetVisibleExtents().MaxX);

            XcLayer hud = new XcLayer() { IsHUDLayer = true, ExtentsEnabled = false };
            hud.Geometry.Add(Box(100, 0, 0));
            XcLayer other = new XcLayer();
            other.Geometry.Add(Box(0, 0, -20));

            XcScene scene = new XcScene();
            scene.AddLayer("Model", model);
            scene.AddLayer("HUD", hud);
            scene.AddLayer("Other", other);
            XcExtents sceneExt = scene.GetExtents();
            Assert.Equal(11f, sceneExt.MaxX); // the screen layer does not count
            Assert.Equal(-21f, sceneExt.MinZ);
            Assert.Equal(-1f, scene.GetExtents(new[] { "Other" }).MinZ);
            Assert.Equal(1f, scene.GetVisibleExtents().MaxX);
        }

        [Fact]
        public void Extents_of_a_scene_with_nothing_measurable_are_empty_not_null()
        {
            XcScene scene = new XcScene();
            scene.AddLayer("Model", new XcLayer());
            XcExtents ext = scene.GetExtents();
            ext.AddPoint(XcVector3.Zero); // as the renderer's near and far clip does on the first frame
            Assert.Equal(0f, ext.GetDistance());
            Assert.True(scene.GetVisibleExtents().MinX > scene.GetVisibleExtents().MaxX);
            float width = scene.BasePlane.Width;
            scene.ResizeBasePlane(); // nothing to lay the base plane under
            Assert.Equal(width, scene.BasePlane.Width);
        }

        [Fact]
        public void Boolean_union_and_intersection_of_two_boxes()
        {
            XcMesh a = Box(0, 0, 0);
            XcMesh b = Box(1, 0, 0);

            XcMesh union = new BooleanModeller(a, b).GetUnion();
            Assert.Equal(12f, GeomUtils.VolumeOfMesh(union), 3);
            XcExtents ext = union.GetExtents(false);
            Assert.Equal(-1f, ext.MinX, 4);
            Assert.Equal(2f, ext.MaxX, 4);

            XcMesh inter = new BooleanModeller(a, b).GetIntersection();
            Assert.Equal(4f, GeomUtils.VolumeOfMesh(inter), 3);
            Assert.Equal(0f, inter.GetExtents(false).MinX, 4);
            Assert.Equal(1f, inter.GetExtents(false).MaxX, 4);

            Assert.Equal(4f, GeomUtils.VolumeOfMesh(new BooleanModeller(a, b).GetDifference()), 3);
            Assert.Null(new BooleanModeller(a, Box(10, 0, 0)).GetIntersection());
        }

        [Fact]
        public void Winged_edges_give_the_sharp_edges_and_flat_faces_of_a_mesh()
        {
            XcMesh box = Box(0, 0, 0);
            WingedEdgeData we = box.GetWingedEdgeData();
            Assert.Equal(12, we.WeTriangles.Count);
            Assert.Equal(8, we.WeVertices.Count);
            Assert.Equal(18, we.WeEdges.Count); // 12 box edges and 6 face diagonals
            Assert.Equal(6, we.Faces.Count);

            List<XcLine> edges = box.SimpleEdges;
            Assert.Equal(12, edges.Count); // the diagonals are not sharp
            Assert.All(edges, e => Assert.Equal(2f, (e.EndPoint - e.StartPoint).Length, 4));

            List<XcFace> faces = box.SimpleFaces;
            Assert.Equal(6, faces.Count);
            Assert.All(faces, f => Assert.Equal(4f, f.Area, 4));

            XcModel model = new XcModel();
            model.Meshes.Add(box);
            box.Transform = XcMatrix.CreateTranslation(0, 0, 5);
            Assert.Equal(6f, model.GetConcreteTop().GetExtents(true).GetCenterPoint().Z, 4);
        }

        [Fact]
        public void Extrusion_of_an_outline_with_a_hole_is_closed_and_faces_out()
        {
            // outline given clockwise and closed, hole given either way: both are turned as the extrusion needs
            List<XcVector3> outline = new List<XcVector3> { new(0, 0, 0), new(0, 4, 0), new(4, 4, 0), new(4, 0, 0), new(0, 0, 0) };
            List<XcVector3> hole = new List<XcVector3> { new(1, 1, 0), new(3, 1, 0), new(3, 3, 0), new(1, 3, 0) };
            XcMesh mesh = Modeller.CreateExtrudedMesh(new List<List<XcVector3>> { outline, hole }, -XcVector3.UnitZ, 2);

            // the signed volume is positive only when every triangle faces out
            float signedVolume = mesh.MeshData.GetTriangles().Sum(t => GeomUtils.SignedVolumeOfTriangle(t.Vertex1, t.Vertex2, t.Vertex3));
            Assert.Equal(24f, signedVolume, 3);
            Assert.Equal(-2f, mesh.GetExtents(false).MinZ);
            Assert.Null(mesh.HitTest(0, 0, new XcRay(new XcVector3(2, 2, 5), -XcVector3.UnitZ), null)); // through the hole
            Assert.Equal(10, mesh.SimpleFaces.Count); // 2 caps, 4 outer and 4 inner sides
        }

        [Fact]
        public void Octree_finds_objects_by_bounds_and_by_ray_and_grows_to_fit()
        {
            BoundsOctree<string> tree = new BoundsOctree<string>(10, XcVector3.Zero, 1, 1.2f);
            for (int i = 0; i < 20; i++)
                tree.Add("box" + i, new XcExtents(new XcVector3(i - 10, 0, 0), new XcVector3(0.5f)));
            tree.Add("far", new XcExtents(new XcVector3(0, 40, 0), new XcVector3(1))); // outside the first world
            Assert.Equal(21, tree.Count);

            List<string> found = new List<string>();
            tree.GetColliding(found, new XcExtents(new XcVector3(0, 0, 0), new XcVector3(2.2f)));
            Assert.Equal(new[] { "box10", "box11", "box9" }, found.OrderBy(s => s));

            found.Clear();
            tree.GetColliding(found, new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ));
            Assert.Equal(new[] { "box15" }, found);
            found.Clear();
            tree.GetColliding(found, new XcRay(new XcVector3(0, 40, 10), -XcVector3.UnitZ));
            Assert.Equal(new[] { "far" }, found);
            Assert.False(tree.IsColliding(new XcRay(new XcVector3(5, 5, 10), -XcVector3.UnitZ), float.PositiveInfinity));

            Assert.True(tree.Remove("box15"));
            Assert.False(tree.Remove("box15"));
            found.Clear();
            tree.GetColliding(found, new XcRay(new XcVector3(5, 0, 10), -XcVector3.UnitZ));
            Assert.Empty(found);
            Assert.Equal(20, tree.Count);
        }
    }
}
