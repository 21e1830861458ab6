/*
 * Stores a polygon's vertices, an opaque Shared value and the plane through its first three
 * vertices; Flip reverses the winding and turns the plane around.
 */
using System;
using System.Linq;
using DravoVia.Definition;

namespace DravoVia.Geometry
{
    public struct Polygon
    {
        public Vertex[] Vertices { get; set; }
        public object Shared { get; private set; }

        public Plane Plane { get; private set; }
        public Polygon(Vertex[] vertices, object shared = null)
        {
            this.Vertices = vertices;
            this.Shared = shared;
            // The plane is computed only here, so at least three vertices are needed, and later
            // changes to Vertices do not update it.
            this.Plane = Plane.FromPoints(vertices[0].Pos, vertices[1].Pos, vertices[2].Pos);
        }
        public Polygon Clone() => new Polygon(Vertices.Select(a => a.Clone()).ToArray(), Shared);
        public void Flip()
        {
            var verts = this.Vertices.ToList();
            verts.Reverse();
            foreach (var v in verts)
            {
                v.Flip();
            }
            this.Vertices = verts.ToArray();
            // Plane is a class, so every copy of this struct shares the same Plane object and sees
            // this flip.
            this.Plane.Flip();
        }
        public override string ToString()
        {
            var result = "";
            foreach (var vert in Vertices)
            {
                result += $"[x: {vert.Pos.x}, y: {vert.Pos.y}, z: {vert.Pos.z}]";
            }
            return result;
        }
    }
}
