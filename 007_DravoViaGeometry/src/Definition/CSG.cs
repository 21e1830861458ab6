using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;

namespace DravoVia.Definition
{
    // Constructive solid geometry on polygon sets, built on the BSP trees of Node (union, subtraction, intersection)
    public class CSG
    {
        private List<Polygon> polygons = new List<Polygon>();

        public List<Polygon> Polygons => polygons;

        public static CSG FromPolygons(Polygon[] polygons)
        {
            var csg = new CSG();
            csg.polygons = polygons.ToList();
            return csg;
        }

        public CSG Clone()
        {
            return FromPolygons(polygons.Select(p => p.Clone()).ToArray());
        }

        // Return a new CSG solid representing space in either this solid or in the solid `csg`
        public CSG Union(CSG csg)
        {
            var a = new Node(Clone().polygons.ToArray());
            var b = new Node(csg.Clone().polygons.ToArray());
            a.ClipTo(b);
            b.ClipTo(a);
            b.Invert();
            b.ClipTo(a);
            b.Invert();
            a.Build(b.AllPolygons());
            return FromPolygons(a.AllPolygons());
        }

        // Return a new CSG solid representing space in this solid but not in the solid `csg`
        public CSG Subtract(CSG csg)
        {
            var a = new Node(Clone().polygons.ToArray());
            var b = new Node(csg.Clone().polygons.ToArray());
            a.Invert();
            a.ClipTo(b);
            b.ClipTo(a);
            b.Invert();
            b.ClipTo(a);
            b.Invert();
            a.Build(b.AllPolygons());
            a.Invert();
            return FromPolygons(a.AllPolygons());
        }

        // Return a new CSG solid representing space both this solid and in the solid `csg`
        public CSG Intersect(CSG csg)
        {
            var a = new Node(Clone().polygons.ToArray());
            var b = new Node(csg.Clone().polygons.ToArray());
            a.Invert();
            b.ClipTo(a);
            b.Invert();
            a.ClipTo(b);
            b.ClipTo(a);
            a.Build(b.AllPolygons());
            a.Invert();
            return FromPolygons(a.AllPolygons());
        }

        // The polygons as a triangle list (three vertices a triangle, each polygon fanned from its first vertex)
        public List<Vertex> ToTriangles()
        {
            var result = new List<Vertex>();
            foreach (var polygon in polygons)
            {
                for (int i = 2; i < polygon.Vertices.Length; i++)
                {
                    result.Add(polygon.Vertices[0]);
                    result.Add(polygon.Vertices[i - 1]);
                    result.Add(polygon.Vertices[i]);
                }
            }
            return result;
        }
    }
}
