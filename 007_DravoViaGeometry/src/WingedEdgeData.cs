/*
 * Builds a winged-edge adjacency model from a mesh whose vertex array is a flat list of triangles,
 * then writes simplified edge and face index data back onto that mesh. The constructor merges
 * repeated vertices and edges through string-hash dictionaries. It then links each edge to its
 * vertices and each triangle to its edges, and only after that asks GeomUtils for sharp edges and
 * surface groups, because both are handed those links. VertexDictionary maps each position to the
 * array index where it first appeared, and every later index lookup depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{

    public class WingedEdgeData
    {
        /// <summary>
        /// These hold the merged topology: triangles in mesh order, and edges and vertices taken
        /// from the hash dictionaries once the building loop ends.
        /// </summary>
        public List<WeTriangle> WeTriangles = new List<WeTriangle>();
        public List<WeEdge> WeEdges = new List<WeEdge>();
        public List<WeVertex> WeVertices = new List<WeVertex>();

        /// <summary>
        /// Set in the constructor from the linked edges before CreateSimpleEdges reads it.
        /// </summary>
        List<WeEdge> m_SharpEdges;
        public List<WeFace> Faces { get; private set; }
        /// <summary>
        /// Maps a vertex position to the array index of its first occurrence, so combined edge
        /// lines and face polygons can be turned back into mesh indices.
        /// </summary>
        public Dictionary<XcVector3, uint> VertexDictionary = new Dictionary<XcVector3, uint>();

        public WingedEdgeData(XcMesh mesh)
        {
            // These local tables merge vertices and edges whose hashes match, so triangles sharing
            // a corner or side share one object.
            Dictionary<string, WeVertex> HashVertices = new Dictionary<string, WeVertex>();
            Dictionary<string, WeEdge> HashEdges = new Dictionary<string, WeEdge>();

            // Reads the vertex array as consecutive triples, one triangle each, so its length is
            // taken to be a multiple of three; i is the first corner's index.
            for (uint i = 0; i < mesh.MeshData.Vertices.Length; i += 3)
            {
                uint indx = i;
                uint indx1 = i + 1;
                uint indx2 = i + 2;

                XcVector3 v0 = mesh.MeshData.Vertices[indx];
                XcVector3 v1 = mesh.MeshData.Vertices[indx1];
                XcVector3 v2 = mesh.MeshData.Vertices[indx2];

                // Triangles failing the validity test are skipped entirely: their vertices are not
                // registered and their triangle index i / 3 is left as a gap.
                if (GeomUtils.IsValidTriangle(v0, v1, v2))
                {
                    WeVertex vertex0 = new WeVertex() { Index = indx, X = v0.X, Y = v0.Y, Z = v0.Z };
                    var hash0 = vertex0.GetHash();
                    // A vertex whose hash was already seen is replaced by the stored object, which
                    // keeps the Index of its first occurrence, and only new vertices enter
                    // VertexDictionary. For example, a corner repeated at array positions 2 and 5
                    // keeps Index 2.
                    if (HashVertices.ContainsKey(hash0))
                    {
                        HashVertices.TryGetValue(hash0, out vertex0);
                    }
                    else
                    {
                        HashVertices.Add(hash0, vertex0);
                        VertexDictionary.Add(v0, indx);
                    }

                    WeVertex vertex1 = new WeVertex() { Index = indx1, X = v1.X, Y = v1.Y, Z = v1.Z };
                    var hash1 = vertex1.GetHash();
                    if (HashVertices.ContainsKey(hash1))
                    {
                        HashVertices.TryGetValue(hash1, out vertex1);
                    }
                    else
                    {
                        HashVertices.Add(hash1, vertex1);
                        VertexDictionary.Add(v1, indx1);
                    }


                    WeVertex vertex2 = new WeVertex() { Index = indx2, X = v2.X, Y = v2.Y, Z = v2.Z };
                    var hash2 = vertex2.GetHash();
                    if (HashVertices.ContainsKey(hash2))
                    {
                        HashVertices.TryGetValue(hash2, out vertex2);
                    }
                    else
                    {
                        HashVertices.Add(hash2, vertex2);
                        VertexDictionary.Add(v2, indx2);
                    }

                    //Create edges from vertices
                    WeEdge edge0 = new WeEdge() { Vertex1 = vertex0, Vertex2 = vertex1 };
                    // Edge keys come from the two vertex hashes, so when a second triangle
                    // produces the same key it reuses the stored WeEdge.
                    string edgeHash = edge0.GetHash(hash0, hash1);
                    if (HashEdges.ContainsKey(edgeHash))
                    {

                        HashEdges.TryGetValue(edgeHash, out edge0);
                    }
                    else
                    {
                        HashEdges.Add(edgeHash, edge0);
                    }

                    WeEdge edge1 = new WeEdge() { Vertex1 = vertex1, Vertex2 = vertex2 };
                    edgeHash = edge1.GetHash(hash1, hash2);
                    if (HashEdges.ContainsKey(edgeHash))
                    {

                        HashEdges.TryGetValue(edgeHash, out edge1);
                    }
                    else
                    {
                        HashEdges.Add(edgeHash, edge1);
                    }

                    WeEdge edge2 = new WeEdge() { Vertex1 = vertex2, Vertex2 = vertex0 };
                    edgeHash = edge2.GetHash(hash2, hash0);
                    if (HashEdges.ContainsKey(edgeHash))
                    {
                        HashEdges.TryGetValue(edgeHash, out edge2);
                    }
                    else
                    {
                        HashEdges.Add(edgeHash, edge2);
                    }

                    //create Winged Edge Triangle from edges and vertices
                    var weTri = new WeTriangle() { Edge1 = edge0, Edge2 = edge1, Edge3 = edge2, Vertex1 = vertex0, Vertex2 = vertex1, Vertex3 = vertex2, Index = i / 3 };
                    // Index = i / 3 is the triangle's position in the original array; for example,
                    // corners 6, 7 and 8 give triangle 2.
                    WeTriangles.Add(weTri);
                }
            }

            WeEdges.AddRange(HashEdges.Values);
            WeVertices.AddRange(HashVertices.Values);

            // Back-links are added only after merging is done, so each merged edge is attached to
            // its two vertices once, however many triangles shared it.
            foreach (var edge in WeEdges)
            {
                edge.Vertex1.Edges.Add(edge);
                edge.Vertex2.Edges.Add(edge);
            }

            // Each triangle registers on its three edges, so a shared edge lists every triangle
            // that used it.
            foreach (var tri in WeTriangles)
            {
                tri.Edge1.Triangles.Add(tri);
                tri.Edge2.Triangles.Add(tri);
                tri.Edge3.Triangles.Add(tri);
            }


            // The order matters: the sharp-edge and face steps are handed the links built above,
            // and CreateSimpleEdges reads m_SharpEdges.
            m_SharpEdges = GeomUtils.GetSharpEdges(WeEdges);
            _createFaces(mesh);
            CreateSimpleEdges(mesh);
            mesh.MeshData.SimpleDataGenerated = true;
        }
        /// <summary>
        /// Merges the sharp edges into lines and stores each line's start and end as a pair of
        /// vertex indices, so two lines give four indices. An endpoint missing from
        /// VertexDictionary makes the indexer throw KeyNotFoundException.
        /// </summary>
        public void CreateSimpleEdges(XcMesh mesh)
        {
            var lines = GeomUtils.CombineEdges(m_SharpEdges);
            List<uint> edgeIndicies = new List<uint>();
            foreach (var line in lines)
            {
                edgeIndicies.Add(VertexDictionary[line.StartPoint]);
                edgeIndicies.Add(VertexDictionary[line.EndPoint]);

            }

            mesh.SimpleEdgeIndicies = edgeIndicies.ToArray();
        }
        /// <summary>
        /// Groups triangles into faces, then fills one XcFaceData per face with its triangle
        /// indices and its polygons as vertex indices. Faces is created or cleared first, so
        /// repeated calls do not accumulate faces.
        /// </summary>
        private void _createFaces(XcMesh mesh)
        {
            if (Faces == null)
                Faces = new List<WeFace>();
            else
                Faces.Clear();

            List<XcFaceData> faceDataList = new List<XcFaceData>();
            // Clearing every Flag lets the loop below treat only flagged triangles as already
            // claimed by an earlier group.
            foreach (var tri in WeTriangles)
                tri.Flag = false;



            foreach (var tri in WeTriangles)
            {
                // Only an unflagged triangle seeds a new face.
                if (tri.Flag == false)
                {
                    WeFace face = new WeFace();
                    List<WeTriangle> surface = new List<WeTriangle>();
                    GeomUtils.GetSurfaceGroup(tri, surface, 0);

                    face.Triangles.AddRange(surface);
                    Faces.Add(face);
                    List<uint> idxList = new List<uint>();

                    foreach (var weTri in surface) //combine the indicies of all of the triangles in the face together to build the
                                                   //face data
                    {
                        idxList.Add(weTri.Index);
                    }

                    // faceDataList is filled in the same order as Faces, and the second loop pairs
                    // the two lists by index.
                    XcFaceData faceData = new XcFaceData(mesh);
                    faceData.SimpleFaceIndicies = idxList.ToArray();
                    faceDataList.Add(faceData);
                }
            }

            mesh.MeshData.SimpleFaces = faceDataList;
            for (int i = 0; i < Faces.Count; i++)
            {
                var weFace = Faces[i];
                var faceData = faceDataList[i];

                List<uint[]> indiciesList = new List<uint[]>();
                // Each polygon's points are mapped back to mesh vertex indices through
                // VertexDictionary.
                foreach (var plines in weFace.Polygons)
                {
                    List<uint> indicies = new List<uint>();
                    foreach (var p in plines.Points)
                    {
                       var idx= VertexDictionary[p];
                        indicies.Add(idx);
                    }

                    indiciesList.Add(indicies.ToArray());
                }

                faceData.SimpleFacePolygons = indiciesList;

            }

        }
    }
}
