/*
 * Describes an infinite plane as a unit normal and a distance w, so that points p on it satisfy
 * normal·p = w. SplitPolygon sorts a polygon into the coplanar, front or back lists, and cuts it
 * in two when its vertices lie on both sides.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DravoVia.Definition;

namespace DravoVia.Geometry
{
    public class Plane
    {
        public Plane(Vector normal, double w)
        {
            this.normal = normal;
            this.w = w;
        }
        public static Plane FromPoints(Vector a, Vector b, Vector c)
        {
            // The normal comes from (b − a) × (c − a), so the winding order of the three points
            // decides which side is the front.
            var n = b.Minus(a); n = n.Cross(c.Minus(a));
            var unit = n.Unit();

            return new Plane(unit, unit.Dot(a));
        }
        public Plane Clone() => new Plane(normal.Clone(), w);

        public void Flip()
        {
            normal = normal.Negated();
            w = -w;
        }

        // Split `polygon` by this plane if needed, then put the polygon or polygon fragments in the appropriate lists
        static double epsilon = 0.0001;
        public void SplitPolygon(Polygon polygon, ICollection<Polygon> coplanarFront, ICollection<Polygon> coplanarBack, ICollection<Polygon> front, ICollection<Polygon> back)
        {
            var polygonType = 0;

            var types = new List<int>();
            for (var i = 0; i < polygon.Vertices.Length; i++)
            {
                var t = this.normal.Dot(polygon.Vertices[i].Pos) - this.w;
                // Each vertex gets 0 for on the plane, 1 for front or 2 for back; OR-ing these
                // gives 3 only when the polygon spans both sides.
                var type = t < -epsilon ? 2 : t > epsilon ? 1 : 0;
                polygonType |= type;
                types.Add(type);
            }

            switch (polygonType)
            {
                case 0:
                    // A coplanar polygon goes to the front list when its normal points the same
                    // way as this plane's normal.
                    var orientedPlaneNormal = this.normal.Dot(polygon.Plane.normal);
                    (orientedPlaneNormal > 0d ? coplanarFront : coplanarBack).Add(polygon);
                    break;
                case 1:
                    front.Add(polygon);
                    break;
                case 2:
                    back.Add(polygon);
                    break;
                case 3:
                    var newVertices = new List<Vertex>();
                    var backVertices = new List<Vertex>();
                    for (var i = 0; i < polygon.Vertices.Length; i++)
                    {
                        var j = (i + 1) % polygon.Vertices.Length;
                        var ti = types[i];
                        var tj = types[j];
                        var vi = polygon.Vertices[i];
                        var vj = polygon.Vertices[j];
                        if (ti != 2)
                            newVertices.Add(vi);
                        if (ti != 1)
                            backVertices.Add(ti != 2 ? vi.Clone() : vi);
                        if (((ti | tj) & 3) == 3)
                        {
                            // Solves normal·(vi + t(vj − vi)) = w for the edge crossing; with
                            // normal (0,0,1), w 0, vi.z −1 and vj.z 3, this gives t = 1/4 and z =
                            // 0.
                            var t = (this.w - this.normal.Dot(vi.Pos)) / this.normal.Dot(vj.Pos.Minus(vi.Pos));

                            var v = vi.Interpolate(vj, t);
                            newVertices.Add(v);
                            backVertices.Add(v.Clone());
                        }
                    }

                    // A fragment with fewer than three vertices is dropped; each kept fragment
                    // carries the source polygon's Shared value.
                    if (newVertices.Count >= 3)
                        front.Add(new Polygon(newVertices.ToArray(), polygon.Shared));

                    if (backVertices.Count >= 3)
                        back.Add(new Polygon(backVertices.ToArray(), polygon.Shared));

                    break;
            }
        }
        public override string ToString() => $"{normal}|{w}";

        private Vector normal;
        private double w;
    }
}
