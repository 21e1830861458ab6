using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Collections.Concurrent;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using DravoVia.Definition;

namespace DravoVia.Geometry
{
    // Holds a BSP tree manages all the polygons in its tree.
    public class Node
    {
        public static int buildLoops;

        public Node()
        {
            plane = null;
            front = null;
            back = null;
            polygons = new List<Polygon>();
        }

        public Node(Polygon[] polygons) : this()
        {
            if (polygons.Any())
            {
                this.Build(polygons);
            }
        }

        public Node Clone()
        {
            var node = new Node();
            node.plane = this.plane?.Clone();
            node.front = this.front?.Clone();
            node.back = this.back?.Clone();
            node.polygons = this.polygons.Select(p => p.Clone()).ToList();

            return node;
        }

        public void Invert()
        {
            var aliveTriangles = new List<Polygon>();
            for (var i = 0; i < this.polygons.Count; i++)
            {
                var polygon = this.polygons[i];
                polygon.Flip();
                aliveTriangles.Add(polygon);
            }
            this.polygons = aliveTriangles;

            this.plane.Flip();
            if (this.front != null)
                this.front.Invert();
            if (this.back != null)
                this.back.Invert();
            var temp = this.front;
            this.front = this.back;
            this.back = temp;
        }

        // Recursively clip the list of provided polygons to this shape
        public IList<Polygon> ClipPolygons(IList<Polygon> polygons)
        {
            if (this.plane == null)
            {
                var arr = new Polygon[polygons.Count];
                polygons.ToList().CopyTo(arr);
                return arr.ToList();
            }
            List<Polygon> front = new List<Polygon>();
            List<Polygon> back = new List<Polygon>();
            for (var i = 0; i < polygons.Count; i++)
            {
                this.plane.SplitPolygon(polygons[i], front, back, front, back);
            }
            if (this.front != null)
                front = this.front.ClipPolygons(front).ToList();
            if (this.back != null)
                back = this.back.ClipPolygons(back).ToList();
            else
                back = Enumerable.Empty<Polygon>().ToList();
            foreach (var item in back)
            {
                front.Add(item);
            }
            return front;
        }

        // Remove all polygons in this BSP tree that are inside the other BSP tree, considering surface normals
        public void ClipTo(Node bsp)
        {
            this.polygons = bsp.ClipPolygons(polygons.ToArray());
            if (this.front != null)
                front.ClipTo(bsp);
            if (this.back != null)
                back.ClipTo(bsp);
        }

        // return a list of all polygons in this BSP tree
        public Polygon[] AllPolygons()
        {
            Polygon[] polygons = GeomUtils.Slice(this.polygons, 0, 0);
            if (this.front != null)
                polygons = polygons.Concat(this.front.AllPolygons()).ToArray();
            if (this.back != null)
                polygons = polygons.Concat(this.back.AllPolygons()).ToArray();
            return polygons;
        }

        // Build a BSP tree out of polygons. When called on an existing tree, the new polygons are filtered down to the bottom
        // of the tree and become new nodes there. Each set of polygons is partitioned using the first polygon (no heuristic is used to pick a good split)
        public void Build(IList<Polygon> polygons)
        {
            if (polygons.Count == 0)
                return;
            if (plane == null)
            {
                plane = polygons[0].Plane.Clone();
            }
            List<Polygon> front = new List<Polygon>();
            List<Polygon> back = new List<Polygon>();
            for (int i = 0; i < polygons.Count; i++)
                this.plane.SplitPolygon(polygons[i], this.polygons, this.polygons, front, back);
            if (front.Count > 0)
            {
                if (this.front == null)
                    this.front = new Node();
                this.front.Build(front);
            }
            if (back.Count > 0)
            {
                if (this.back == null)
                    this.back = new Node();
                this.back.Build(back);
            }
        }
        private Plane plane;
        private Node front;
        private Node back;
        private IList<Polygon> polygons;
    }
}
