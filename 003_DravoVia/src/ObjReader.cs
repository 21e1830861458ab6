/*
 * Parses Wavefront OBJ text into an XcModel made of meshes. Read(string) makes one pass over the
 * lines. It collects vertex, normal and UV lists, expands each face into flat per-corner lists
 * (quads become two triangles) and turns the buffered face lists into a mesh whenever a non-face
 * line follows faces or the last line is a face. The mesh takes its material from a library named
 * by mtllib, selected by usemtl or usemat. Read(XcEntity) wraps this: it sets the model as the
 * entity's geometry, copies the entity transform to each mesh and loads extra points from a
 * sibling .mxml file. File names taken from the OBJ are resolved relative to its folder, and
 * StaysInFolder rejects names that would leave that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// obj reader
    /// </summary>
    public static  class ObjReader
    {
        /// <summary>
        /// Returns false without touching the entity when its OBJ file is missing. Otherwise it
        /// replaces the geometry and clears ObjPoints before any points are loaded, so a reload
        /// does not duplicate them.
        /// </summary>
        public static bool Read(XcEntity ent)
        {
            //reads an object file and populates an xcmodel as the geometry for an entity
            if (!File.Exists(ent.ObjPath))
            {
                return false;
            }
            ObjData data = Read(ent.ObjPath);
            ent.Geometry = data.Model;
            foreach (var mesh in data.Model.Meshes)
            {
                // Every mesh receives the entity's stored transform, so a reloaded model reappears
                // where the move tool last placed it.
                mesh.Transform = ent.Transform;
            }
            //now see if we have any points
            ent.ObjPoints.Clear();
            // The points file shares the OBJ's name with an .mxml extension; for example,
            // chair.obj pairs with chair.mxml.
            string ptsPath = Path.ChangeExtension(ent.ObjPath, "mxml");
            if (File.Exists(ptsPath))
            {
                List<XcVector3> pts = ReadPoints(ptsPath);
                ent.ObjPoints.AddRange(pts);
            }

            return true;
        }

        /// <summary>
        /// Each child of the root's Points element becomes one point through
        /// DataReader.ReadVector3. A file without a Points element yields an empty list.
        /// </summary>
        public static List<XcVector3> ReadPoints(string filename)
        {
            List<XcVector3> pts = new List<XcVector3>();
            XDocument doc = new XDocument();
            XDocument xml = XDocument.Load(filename);
            XElement root = xml.Root;
            if (root.Element("Points") != null)
            {
                foreach (XElement child in root.Element("Points").Elements())
                {
                    XcVector3 pt = DataReader.ReadVector3(child);
                    pts.Add(pt);
                }
            }
            return pts;
        }

        /// <summary>
        /// A non-null materialFilenameOverride replaces the mtllib name and skips the folder check.
        /// A name read from the file must resolve inside the OBJ's folder.
        /// </summary>
        public static ObjData Read(string filename, string? materialFilenameOverride = null)
        {
            ObjData objData = new ObjData();
            objData.Model =  new XcModel();

            List<XcVector3> vertices = new List<XcVector3>();
            List<XcVector3> normals = new List<XcVector3>(); 
            List<XcVector3> textureUVCoords = new List<XcVector3>();

            List<XcVector3> faceVertices = new List<XcVector3>();
            List<XcVector3> faceNormals = new List<XcVector3>();
            List<XcVector3> faceTextureCoords = new List<XcVector3>();

            string? currentObjectName = null;
            string? currentObjectMaterial = null;
            MaterialLibrary matLib = null;
            Material mat = null;

            // Open the source file
            string[] lines = File.ReadAllLines(filename);
            // Tokens are split on spaces only, so tab-separated values stay inside one token.
            char[] splitSpace = new char[] { ' ' };
            for (int index = 0; index < lines.Length; index++)
            {
                string line = lines[index];
                string[] tokens = line.Split(splitSpace, StringSplitOptions.RemoveEmptyEntries);
                // A blank line becomes a single empty token, so tokens[0] can be read safely and
                // matches no keyword.
                if (tokens.Length < 1)
                {
                    tokens = [""];
                }
                // load material library
                if (tokens[0] == "mtllib")
                {
                    if (tokens.Length > 1)
                    {
                        if (materialFilenameOverride != null)
                        {
                            objData.MaterialFilename = materialFilenameOverride;
                        }
                        else
                        {
                            // Everything after "mtllib " is kept, so a name with spaces survives;
                            // for example, "mtllib my mats.mtl" gives "my mats.mtl".
                            objData.MaterialFilename = line.Substring(7);
                        }
                        // The library path is built next to the OBJ with a backslash separator.
                        // The library is read only if that file exists and passes the folder
                        // check.
                        objData.MaterialPath = Path.GetDirectoryName(filename) + @"\" + objData.MaterialFilename;
                        if (File.Exists(objData.MaterialPath)
                            && (materialFilenameOverride != null || StaysInFolder(Path.GetDirectoryName(filename), objData.MaterialFilename)))
                        {
                            matLib = new MaterialLibrary();
                            matLib.Read(objData.MaterialPath);
                        }
                    }
                }
                //load vertex
                else if (tokens[0] == "v") //vertex
                {
                    // The three coordinates must be present and parse as floats under the current
                    // culture; otherwise the read throws.
                    XcVector3 v = new XcVector3(float.Parse(tokens[1]), float.Parse(tokens[2]), float.Parse(tokens[3]));
                    vertices.Add(v);
                }
                //load normal
                else if (tokens[0] == "vn") //normal
                {
                    XcVector3 v = new XcVector3(float.Parse(tokens[1]), float.Parse(tokens[2]), float.Parse(tokens[3]));
                    normals.Add(v);
                }
                //load texture uv
                else if (tokens[0] == "vt") //texture uv
                {
                    // Only u and v are kept; any third texture component is replaced by 0.
                    XcVector3 v = new XcVector3(float.Parse(tokens[1]), float.Parse(tokens[2]), 0);
                    textureUVCoords.Add(v);
                }
                else if (tokens[0] == "f") //face
                {
                    List<int> _vertices = new List<int>();
                    List<int> _textureCoords = new List<int>();
                    List<int> _normalCoords = new List<int>();

                    // ReadFaces turns the 1-based OBJ indices into 0-based list indices.
                    ReadFaces(tokens, _vertices, _textureCoords, _normalCoords);

                    // Only faces with three or four corners are kept. Faces with five or more
                    // corners match neither branch and add nothing.
                    if (_vertices.Count == 3) //3 port primitives
                    {
                        faceVertices.Add(vertices[_vertices[0]]);
                        faceVertices.Add(vertices[_vertices[1]]);
                        faceVertices.Add(vertices[_vertices[2]]);

                        // Normals and UVs are copied only when the face supplies one for each
                        // corner; otherwise CreateMesh later generates normals.
                        if (_normalCoords.Count > 2)
                        {
                            faceNormals.Add(normals[_normalCoords[0]]);
                            faceNormals.Add(normals[_normalCoords[1]]);
                            faceNormals.Add(normals[_normalCoords[2]]);
                        }
                        if (_textureCoords.Count > 2)
                        {
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[0]]);
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[1]]);
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[2]]);
                        }
                    }
                    else if (_vertices.Count == 4) //4 port primitives
                    {

                        // Grab the first Vertex
                        faceVertices.Add(vertices[_vertices[0]]);
                        // Now the second and third
                        faceVertices.Add(vertices[_vertices[1]]);
                        faceVertices.Add(vertices[_vertices[2]]);

                        // Grabbing the third again and the fourth
                        faceVertices.Add(vertices[_vertices[2]]);
                        // Example: "f 1 2 3 4" gives indices 0 to 3, which become the triangles
                        // (v1,v2,v3) and (v3,v4,v1), sharing the edge v1–v3.
                        faceVertices.Add(vertices[_vertices[3]]);

                        // Grab the first again
                        faceVertices.Add(vertices[_vertices[0]]);

                        if (_normalCoords.Count > 3)
                        {
                            // Grab the first Vertex
                            faceNormals.Add(normals[_normalCoords[0]]);
                            // Now the second and third
                            faceNormals.Add(normals[_normalCoords[1]]);
                            faceNormals.Add(normals[_normalCoords[2]]);

                            // Grabbing the third again and the fourth
                            faceNormals.Add(normals[_normalCoords[2]]);
                            faceNormals.Add(normals[_normalCoords[3]]);

                            // Grab the first again
                            faceNormals.Add(normals[_normalCoords[0]]);
                        }
                        if (_textureCoords.Count > 3)
                        {
                            // Grab the first Vertex
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[0]]);
                            // Now the second and third
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[1]]);
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[2]]);

                            // Grabbing the third again and the fourth
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[2]]);
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[3]]);

                            // Grab the first again
                            faceTextureCoords.Add(textureUVCoords[_textureCoords[0]]);

                        }
                    }
                }

                //load embedded polyline
                else if (tokens[0] == "pl") // poly line, not part of obj spec
                {
                    List<int> _pllCoords = new List<int>();
                    ReadPolyLine(tokens, _pllCoords);

                    if (_pllCoords.Count > 1)
                    {
                        XcPolyLine pll = new XcPolyLine();
                        pll.DrawColor = XcColor.Black;
                        foreach (int pllIndex in _pllCoords)
                        {
                            pll.Points.Add(vertices[pllIndex]);
                        }
                    }
                }

                // This runs before the usemtl, o and usemat handling below, so a mesh keeps the
                // material and name in effect while its faces were read. For example, in "usemtl
                // red / f / f / usemtl blue", the second usemtl line first emits a red mesh and
                // only then switches to blue. The last-line case covers a file that ends on a
                // face.
                if ((tokens[0] != "f" && faceVertices.Count > 0) || (tokens[0] == "f" && index == lines.Length - 1))
                {
                    //create mesh
                    Material? mi = mat;
                    // A usemtl material takes precedence. Without one, the usemat name is looked
                    // up in the library, and the result may still be null.
                    if (mi == null && currentObjectMaterial != null && matLib != null)
                    {
                        mi = matLib.Materials.Where(x => x.Name == currentObjectMaterial).FirstOrDefault();
                    }
                    // The mesh is tagged with the current "o" name, falling back to the usemat
                    // name.
                    string? nm = currentObjectName;
                    if (string.IsNullOrEmpty(nm))
                    {
                        nm = currentObjectMaterial;
                    }
                    XcMesh mesh = CreateMesh(faceVertices, faceNormals, faceTextureCoords, mi, nm);
                    objData.Model.Meshes.Add(mesh);

                    // Clear out our face buffers
                    faceVertices.Clear();
                    // The vertex, normal and UV lists are not cleared, so later faces can still
                    // index any earlier vertex.
                    faceNormals.Clear();
                    faceTextureCoords.Clear();
                }

                //load material data
                if (tokens[0] == "usemtl")
                {
                    // The selection persists for every following mesh until another usemtl line.
                    // An unknown name sets it to null.
                    if (tokens.Length > 1 && matLib != null)
                    {
                        // ParseString keeps the full rest of the line, so names with spaces match.
                        // Because the line has a second token, it contains a space, so IndexOf
                        // does not return -1.
                        string? w = ParseString(line);
                        mat = matLib.Materials.Where(x => x.Name == w).FirstOrDefault();

                    }
                }
                else if (tokens[0] == "o")
                {
                    if (tokens.Length > 1)
                    {
                        // The name is the text after the leading "o", trimmed. An "o" line with no
                        // name clears it.
                        currentObjectName = (line.Substring(1)).Trim();
                    }
                    else
                    {
                        currentObjectName= null;
                    }
                }
                else if (tokens[0] == "usemat")
                {
                    if (tokens.Length > 1)
                    {
                        currentObjectMaterial = ParseString(line);
                    }
                    else
                    {
                        currentObjectMaterial = null;
                    }
                }
            }

            return objData;
        }
        /// <summary>
        /// reads faces
        /// </summary>
        private static void ReadFaces(string[] split, List<int> indices, List<int> texindices, List<int> normindices)
        {
            for (int i = 1; i < split.Length; i++)
            {
                string token = split[i];
                if (string.IsNullOrEmpty(token))
                {
                    break;
                }

                // A corner token has the form v, v/vt, v//vn or v/vt/vn. For example, "5//2" adds
                // vertex 4 and normal 1 but no UV, because the empty middle part is skipped.
                string[] splitToken = token.Split('/');

                if (splitToken.Length > 0)
                {

                    indices.Add(int.Parse(splitToken[0]) - 1);

                    if (splitToken.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(splitToken[1]))
                        {
                            texindices.Add(int.Parse(splitToken[1]) - 1);
                        }

                        if (splitToken.Length > 2)
                        {
                            normindices.Add(int.Parse(splitToken[2]) - 1);
                        }
                    }
                }

            }

        }
        /// <summary>
        /// reads polyline
        /// </summary>
        private static void ReadPolyLine(string[] split, List<int> indices)
        {
            // Polyline indices are stored exactly as parsed, without the 1 subtracted in
            // ReadFaces.
            for (int i = 1; i < split.Length; i++)
            {
                string token = split[i];
                if (string.IsNullOrEmpty(token))
                {
                    break;
                }
                int index = int.Parse(token);
                indices.Add(index);
            }
        }
        /// <summary>
        /// creates mesh
        /// </summary>
        private static XcMesh CreateMesh(List<XcVector3> faceVertices, List<XcVector3> normals, List<XcVector3> faceTextureCoords,  Material mat, string? meshTag = null)
        {
            // Normals are generated with CreateNormals only when the face lists supplied none. UVs
            // are set only when present.
            XcMesh result = new XcMesh();
            if(!string.IsNullOrEmpty(meshTag))
            {
                result.Tag = meshTag;
            }
            result.MeshData.Vertices = faceVertices.ToArray();
            if(normals.Count > 0)
            {
                result.MeshData.Normals = normals.ToArray();
            }
            else
            {
                result.CreateNormals();
            }
            if(faceTextureCoords.Count > 0)
            {
                result.MeshData.TextureCoords = faceTextureCoords.ToArray();
            }

            if (mat != null)
            {
                // The material's diffuse colour becomes the mesh draw colour even when a texture
                // is also loaded.
                result.DrawColor = mat.Diffuse;

                string? imgFilename = null;
                if (!string.IsNullOrEmpty(mat.AmbientTexture))
                {
                    imgFilename = mat.AmbientTexture;
                }
                // The diffuse texture overrides the ambient one when both are set.
                if (!string.IsNullOrEmpty(mat.DiffuseTexture))
                {
                    imgFilename = mat.DiffuseTexture;
                }
                if (!string.IsNullOrEmpty(imgFilename))
                {
                    // Texture names are resolved against the material library's folder, with
                    // forward slashes converted to backslashes first.
                    string imgPath = Path.GetDirectoryName(mat.LibraryPath);
                    imgFilename = imgFilename.Replace('/', '\\');
                    bool inLibraryFolder = StaysInFolder(imgPath, imgFilename);
                    imgPath += @"\" + imgFilename;
                    // The image is loaded only when its path stays inside that folder and the file
                    // exists. A read failure leaves the mesh without image bytes.
                    if (inLibraryFolder && File.Exists(imgPath))
                    {
                        try
                        {
                            byte[] bytes = File.ReadAllBytes(imgPath);
                            result.MeshData.BitmapImageBytes = bytes;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// tells whether a relative file name resolves to a location inside the given folder
        /// </summary>
        private static bool StaysInFolder(string? folder, string relativeName)
        {
            // Empty or rooted names are refused outright. An empty folder means the current
            // directory.
            try
            {
                if (string.IsNullOrEmpty(relativeName) || Path.IsPathRooted(relativeName))
                {
                    return false;
                }
                // The base path ends in exactly one separator, so C:\m cannot match a sibling such
                // as C:\models\x.
                string baseFull = Path.TrimEndingDirectorySeparator(Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)) + Path.DirectorySeparatorChar;
                // GetFullPath resolves ".." segments. For example, with folder C:\m,
                // "tex\wood.png" gives C:\m\tex\wood.png and passes, while "..\x.mtl" gives
                // C:\x.mtl and fails.
                string full = Path.GetFullPath(Path.Combine(baseFull, relativeName.Trim()));
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path error counts as leaving the folder.
                return false;
            }
        }
        /// <summary>
        /// returns the text after the first token of a line
        /// </summary>
        public static string ParseString(string line)
        {
            // For example, "usemtl Brushed Steel" returns "Brushed Steel".
            return line.Substring(line.IndexOf(' ')).Trim();
        }
    }

    /// <summary>
    /// Result of Read(string): the model, plus the material name and path. Both stay null unless an
    /// mtllib line with a name was read.
    /// </summary>
    public class ObjData
    {
        private XcModel model;
        private string materialFilename;
        private string materialPath;

        public XcModel Model  //the resulting model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
            }
        }

        public string MaterialFilename //the material file name, as read from the file
        {
            get
            {
                return materialFilename;
            }
            set
            {
                materialFilename = value;
            }
        }

        public string MaterialPath //the full path of the material file
        {
            get
            {
                return materialPath;
            }
            set
            {
                materialPath = value;
            }
        }
    }
}
