/*
 * Builds two solid models from triangle meshes and returns their union, intersection or difference
 * as new triangle meshes. The constructor reads each mesh's vertex array as consecutive triples
 * and gives each triangle one unit face normal. It then turns both polygon lists into CSG solids,
 * which are kept in two fields. Each Get method runs one Boolean operation on those stored solids
 * and flattens the result to triangle vertices. It narrows them to float and lets the new mesh
 * compute its own normals.
 */
using DravoVia.Definition;
using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    public class BooleanModeller
    {
        /// <summary>
        /// Solid built from the first mesh and used as the left operand of every operation.
        /// </summary>
        CSG csg1;
        CSG csg2;
        public BooleanModeller(XcMesh mesh1, XcMesh mesh2)
        {
            List<Polygon> polyList1 = new List<Polygon>();
            List<Polygon> polyList2 = new List<Polygon>();
            // The vertex array is read as an unindexed triangle list. Its length must be a
            // multiple of three, or the last reads run past the end and throw.
            for (int i = 0; i < mesh1.MeshData.Vertices.Length; i += 3)
            {
                XcVector3 A = mesh1.MeshData.Vertices[i];
                XcVector3 B = mesh1.MeshData.Vertices[i + 1];
                XcVector3 C = mesh1.MeshData.Vertices[i + 2];
                // Compute the normal using the cross product of two edges
                XcVector3 edge1 = B - A;
                XcVector3 edge2 = C - A;
                // The normal follows the right-hand rule on the order A, B, C, so winding decides
                // which side is outside. For A=(0,0,0), B=(1,0,0), C=(0,1,0) the edges are (1,0,0)
                // and (0,1,0), giving (0,0,1).
                XcVector3 normal = XcVector3.Cross(edge1, edge2);
                normal.Normalize();  // Normalize the vector to unit length
                Vector vn = new Vector(normal.X, normal.Y, normal.Z);  // Convert XcVector3 to Vector
                
                // All three vertices share the flat face normal, so no smoothing between
                // neighbouring triangles enters the solid.
                Vertex V1 = new Vertex(new Vector(A.X, A.Y, A.Z), vn);
                Vertex V2 = new Vertex(new Vector(B.X, B.Y, B.Z), vn);
                Vertex V3 = new Vertex(new Vector(C.X, C.Y, C.Z), vn);
                Vertex[] v = new List<Vertex> { V1, V2, V3 }.ToArray();
                Polygon p = new Polygon(v, null);
                polyList1.Add(p);
            }
            for (int i = 0; i < mesh2.MeshData.Vertices.Length; i += 3)
            {
                XcVector3 A = mesh2.MeshData.Vertices[i];
                XcVector3 B = mesh2.MeshData.Vertices[i + 1];
                XcVector3 C = mesh2.MeshData.Vertices[i + 2];
                // Compute the normal using the cross product of two edges
                XcVector3 edge1 = B - A;
                XcVector3 edge2 = C - A;
                XcVector3 normal = XcVector3.Cross(edge1, edge2);
                normal.Normalize();  // Normalize the vector to unit length
                Vector vn = new Vector(normal.X, normal.Y, normal.Z);  // Convert XcVector3 to Vector
                Vertex V1 = new Vertex(new Vector(A.X, A.Y, A.Z), vn);
                Vertex V2 = new Vertex(new Vector(B.X, B.Y, B.Z), vn);
                Vertex V3 = new Vertex(new Vector(C.X, C.Y, C.Z), vn);
                Vertex[] v = new List<Vertex> { V1, V2, V3 }.ToArray();
                Polygon p = new Polygon(v, null);
                polyList2.Add(p);
            }
            csg1 = CSG.FromPolygons(polyList1.ToArray());
            csg2 = CSG.FromPolygons(polyList2.ToArray());
        }

        public XcMesh GetUnion()
        {
            // The returned vertices become the mesh's vertex array in order, the same triple
            // layout the constructor reads.
            List<Vertex> vertices = csg1.Union(csg2).ToTriangles();
            XcMesh m = new XcMesh();
            List<XcVector3> vList = new List<XcVector3>();
            foreach (Vertex v in vertices)
            {
                // Coordinates are narrowed from double to float, so precision beyond float is
                // lost.
                XcVector3 v3 = new XcVector3((float)v.Pos.x, (float)v.Pos.y, (float)v.Pos.z);
                vList.Add(v3);
            }
            m.MeshData.Vertices = vList.ToArray();
            m.CreateNormals();
            return m;
        }
        public XcMesh GetIntersection()
        {
            List<Vertex> vertices = csg1.Intersect(csg2).ToTriangles();
            // An empty intersection yields null, while union and difference return a mesh with an
            // empty vertex array, so callers must check for null here.
            if (vertices.Count == 0) return null;
            XcMesh m = new XcMesh();
            List<XcVector3> vList = new List<XcVector3>();
            foreach (Vertex v in vertices)
            {
                XcVector3 v3 = new XcVector3((float)v.Pos.x, (float)v.Pos.y, (float)v.Pos.z);
                vList.Add(v3);
            }
            m.MeshData.Vertices = vList.ToArray();
            m.CreateNormals();
            return m;
        }
        public XcMesh GetDifference()
        {
            // Order matters: the result is the first solid with the second's volume removed.
            List<Vertex> vertices = csg1.Subtract(csg2).ToTriangles();
            XcMesh m = new XcMesh();
            List<XcVector3> vList = new List<XcVector3>();
            foreach (Vertex v in vertices)
            {
                XcVector3 v3 = new XcVector3((float)v.Pos.x, (float)v.Pos.y, (float)v.Pos.z);
                vList.Add(v3);
            }
            m.MeshData.Vertices = vList.ToArray();
            m.CreateNormals();
            return m;
        }
    }
}
