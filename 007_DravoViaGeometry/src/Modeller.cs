using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Builds meshes and outlines: boxes, circles and arcs, extrusions and sweeps of profiles, and polygon triangulation
    /// </summary>
    public static class Modeller
    {
        #region Outlines

        /// <summary>
        /// A closed circle (first point repeated at the end) around center in the plane facing normal
        /// </summary>
        public static XcPolyLine CreateCircle(XcVector3 center, XcVector3 normal, float radius, int segments)
        {
            XcVector3 start = center + GetPerpendicular(normal) * radius;
            XcPolyLine circle = CreateArc(center, normal, start, 2f * MathF.PI, segments);
            circle.Points[circle.Points.Count - 1] = circle.Points[0];
            return circle;
        }

        /// <summary>
        /// An arc from startPoint turning angle radians around center, about the normal (counter-clockwise seen from the normal's side)
        /// </summary>
        public static XcPolyLine CreateArc(XcVector3 center, XcVector3 normal, XcVector3 startPoint, float angle, int segments)
        {
            XcPolyLine arc = new XcPolyLine();
            XcVector3 radiusVector = startPoint - center;
            XcVector3 axis = normal.Normalized();
            for (int i = 0; i <= segments; i++)
            {
                XcMatrix rotation = CreateRotation(axis, angle * i / segments);
                arc.Points.Add(center + XcVector3.TransformVector(radiusVector, rotation));
            }
            return arc;
        }

        #endregion

        #region Solids

        /// <summary>
        /// An axis-aligned box of the given lengths around center
        /// </summary>
        public static XcMesh CreateBox(XcVector3 center, float lengthX, float lengthY, float lengthZ)
        {
            float x = lengthX / 2f, y = lengthY / 2f, z = lengthZ / 2f;
            XcVector3[] c =
            {
                center + new XcVector3(-x, -y, -z), center + new XcVector3(x, -y, -z),
                center + new XcVector3(x, y, -z), center + new XcVector3(-x, y, -z),
                center + new XcVector3(-x, -y, z), center + new XcVector3(x, -y, z),
                center + new XcVector3(x, y, z), center + new XcVector3(-x, y, z)
            };
            int[] quads =
            {
                0, 3, 2, 1, // bottom
                4, 5, 6, 7, // top
                0, 1, 5, 4, // front (-Y)
                2, 3, 7, 6, // back (+Y)
                1, 2, 6, 5, // right (+X)
                3, 0, 4, 7  // left (-X)
            };
            List<XcVector3> verts = new List<XcVector3>();
            for (int i = 0; i < quads.Length; i += 4)
                AddQuad(verts, c[quads[i]], c[quads[i + 1]], c[quads[i + 2]], c[quads[i + 3]]);
            return CreateMesh(verts);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A rotation of angle radians about the axis, counter-clockwise seen from the axis' side
        /// </summary>
        private static XcMatrix CreateRotation(XcVector3 axis, float angle)
        {
            return XcMatrix.CreateFromAxisAngle(axis, angle);
        }

        /// <summary>
        /// A unit vector at right angles to the given one
        /// </summary>
        private static XcVector3 GetPerpendicular(XcVector3 normal)
        {
            XcVector3 n = normal.Normalized();
            XcVector3 other = Math.Abs(n.Z) < 0.9f ? XcVector3.UnitZ : XcVector3.UnitX;
            return XcVector3.Cross(other, n).Normalized();
        }

        private static void AddQuad(List<XcVector3> verts, XcVector3 a, XcVector3 b, XcVector3 c, XcVector3 d)
        {
            verts.Add(a);
            verts.Add(b);
            verts.Add(c);
            verts.Add(a);
            verts.Add(c);
            verts.Add(d);
        }

        private static XcMesh CreateMesh(List<XcVector3> verts)
        {
            XcMesh mesh = new XcMesh();
            mesh.MeshData.Vertices = verts.ToArray();
            mesh.CreateNormals();
            return mesh;
        }

        #endregion
    }
}
