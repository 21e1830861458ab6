/*
 * Stores images and files as byte arrays in a document's Resources map, keyed by name. Compressed
 * entries use Deflate and are stored under the name with ".rfcmprs" appended. The adding methods
 * store the bytes and then call LinkResourceToEntity, which sets the entity's Link;
 * UpdateResourcesUsed mirrors that Link into the entity's "Resources" custom data. GetItems reads
 * that list back, and RemoveItem uses it to refuse deleting a resource that a tree item still
 * lists. The readers try the plain key before the compressed one. The class also holds tree image
 * names and writes MTL material files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class ResourceUtils
    {
        // Tree image names (XcEntity.ImgSource) of the load list and level items that DataImportTool reads from an
        // export's EntityType and ImageSource and compares with the document's items: each is the image name that the
        // tool making that item writes.
        public const string Crane_Equipment_File = Constants.IMG_CRANE;      // ErectionManager.GetAddCrane, AutoPieceNumbers
        public const string Crane_Zone_File = Constants.IMG_ZONE;            // ErectionManager.GetAddZone
        public const string Crane_File = Constants.IMG_ZONE;                 // the zone a piece sits in (DataImportTool)
        public const string Crane_Concrete_File = Constants.IMG_CONCRETE;
        public const string Crane_DRDA_File = "Crane_DRDA_File";
        public const string Crane_Time_File = "Crane_Time_File";
        public const string Crane_Add_File = "/XceleRAYtorResources;component/Images/Component_Images3.png"; // TreeManager image items (CreateImages)
        public const string Crane_Brace_File = Constants.IMG_BRACE;          // BracingManager.GetCreateBrace
        public const string Crane_I_Beam_File = Constants.IMG_BRACE_SOLDIER; // BracingManager.GetCreateSoldier
        public const string Crane_Angle_File = Constants.IMG_BRACE_ANGLE;    // BracingManager.GetCreateAngle
        public const string Crane_Strap_File = Constants.IMG_BRACE_STRAP;    // BracingManager.GetCreateStrap
        public const string Crane_BraceBeam_File = Constants.IMG_BRACE_BEAM; // BracingManager.GetCreateBraceBeam
        public const string Crane_ChainHoist_File = Constants.IMG_DIMENSION; // XcUtils.AddDim (a chain dimension's item)
        public const string Crane_Annotation_File = Constants.IMG_ANNOTATION; // BracingManager's annotation item
        public static string Crane_Fence_File => ale.jnh("51", 57783);      // FencingManager's fence item
        public const string Crane_Obj_File = Constants.IMG_OBJ;
        public const string Level_File = Constants.IMG_LEVEL;                // EditLevelsTool
        public const string Level_Add_File = Constants.IMG_LEVEL;            // EditLevelsTool.AddLevel

        /// <summary>The prefix (GetFile) of the object and material files a document's resources hold.</summary>
        public const string GenericFileTypeFilters = "Resources";

        /// <summary>
        /// Encodes the bitmap as BMP whatever its source format, so images stored here are BMP
        /// bytes. With compress set, the key becomes name + ".rfcmprs", so "logo" is stored as
        /// "logo.rfcmprs". If that key already exists, the new image is not stored and the entity
        /// is only linked to the existing entry.
        /// </summary>
        public static void AddImage(XcDoc activeDoc, XcEntity resourceEntity, string name, Bitmap bmp, bool compress = false)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bmp.Save(stream, ImageFormat.Bmp);

                if (compress)
                {
                    name += ".rfcmprs";
                    if (activeDoc.Resources.ContainsKey(name))
                    {
                        //Just set the ent link
                        LinkResourceToEntity(activeDoc, resourceEntity, name);
                        return;
                    }
                    activeDoc.Resources[name] = Compress(stream.ToArray());
                }
                else
                {
                    if (activeDoc.Resources.ContainsKey(name))
                    {
                        //Just set the ent link
                        LinkResourceToEntity(activeDoc, resourceEntity, name);
                        return;
                    }
                    activeDoc.Resources[name] = stream.ToArray();
                }
                LinkResourceToEntity(activeDoc, resourceEntity, name);
            }
        }
        /// <summary>
        /// Follows the same key rules as the Bitmap overload but stores the given bytes as they
        /// are; when the key already exists it returns without linking the entity.
        /// </summary>
        public static void AddImage(XcDoc activeDoc, XcEntity resourceEntity, string name, byte[] bmp, bool compress = false)
        {
            if (compress)
            {
                name += ".rfcmprs";
                if (activeDoc.Resources.ContainsKey(name))
                {
                    return;
                }
                activeDoc.Resources[name] = Compress(bmp);
            }
            else
            {
                if (activeDoc.Resources.ContainsKey(name))
                {
                    return;
                }
                activeDoc.Resources[name] = bmp;
            }
            LinkResourceToEntity(activeDoc, resourceEntity, name);
        }
        /// <summary>
        /// Looks up the plain name first and falls back to the compressed key, so a plain entry
        /// wins when both exist; returns null when neither is present.
        /// </summary>
        public static Bitmap GetImage(XcDoc activeDoc, string name)
        {
            if (activeDoc.Resources.ContainsKey(name))
            { 
                MemoryStream stream = new MemoryStream(activeDoc.Resources[name]);
                Bitmap bmp = new Bitmap(stream);
                stream.Close();
                return bmp;
            }
            else if (activeDoc.Resources.ContainsKey(name + ".rfcmprs"))
            {
                MemoryStream stream = new MemoryStream(Decompress(activeDoc.Resources[name + ".rfcmprs"]));
                Bitmap bmp = new Bitmap(stream);
                stream.Close();
                return bmp;
            }
            return null;
        }
        /// <summary>
        /// Returns null for a missing file or for any extension outside the listed image types; the
        /// check ignores case because the name is lowercased first.
        /// </summary>
        public static Bitmap GetImageFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                return null;

            var name = fileName.ToLower();

            if (name.EndsWith(".bmp") || name.EndsWith(".jpeg") || name.EndsWith(".jpg") || name.EndsWith(".png") || name.EndsWith(".svg")|| name.EndsWith(".gif"))
            {
                return new Bitmap(File.Open(fileName, FileMode.Open, FileAccess.Read));
            }
            return null;
        }
        /// <summary>
        /// Stores a file's bytes under prefix_identifier: prefix "Resources" and identifier "part1"
        /// give "Resources_part1", or "Resources_part1.rfcmprs" when compressed. Returns the key
        /// used. If either form of the key already exists, it returns an empty string without
        /// reading the file, so callers can tell whether anything was added.
        /// </summary>
        public static string AddFile(XcDoc activeDoc, XcEntity resourceEntity, string filePath, string identifier, string prefix, bool compress = false)
        {
            string name = $"{prefix}_{identifier}";

            string fileIdentifier = $"{prefix}_{identifier}.rfcmprs";

            if (activeDoc.Resources.ContainsKey(name) || activeDoc.Resources.ContainsKey(fileIdentifier))
            {
                return "";
            }

            var bytes = File.ReadAllBytes(filePath);
            if (compress)
            {
                name = fileIdentifier;
                bytes = Compress(bytes);
            }
            activeDoc.Resources[name] = bytes;
            
            LinkResourceToEntity(activeDoc, resourceEntity, name);
            return name;
        }
        /// <summary>
        /// Extracts a stored file to the temp folder as prefix_identifier, without the compressed
        /// suffix, and returns its FileInfo. Any file of that name is overwritten. Returns null
        /// when neither key exists or when reading, decompressing or writing throws.
        /// </summary>
        public static FileInfo GetFile(XcDoc activeDoc, string identifier, string prefix)
        {
            string name = $"{prefix}_{identifier}";
            // Path.GetTempPath ends with a directory separator, so plain concatenation forms the
            // file path.
            string tempPath = Path.GetTempPath() + name;
            try
            {
                byte[] fileData = null;
                if (activeDoc.Resources.TryGetValue(name, out byte[] uncompressedFileData))
                {
                    fileData = uncompressedFileData;
                }
                else if (activeDoc.Resources.ContainsKey(name + ".rfcmprs"))
                {
                    fileData = Decompress(activeDoc.Resources[name + ".rfcmprs"]);
                }
                if (fileData == null)
                    return null;

                File.WriteAllBytes(tempPath, fileData);
            }
            catch
            {
                return null;
            }

            return new FileInfo(tempPath);
         
        }
        /// <summary>
        /// Writes materials to an MTL file, named "mat" and their number (as ObjWriter.WriteAsync uses them).
        /// </summary>
        public static Task<bool> WriteMaterialsAsync(string filename, List<XcMaterial> materials)
        {
            // Runs on the thread pool. Materials are named mat1, mat2 and so on in list order, so
            // a material's list position decides the name an OBJ file must use for it. Any
            // exception gives false instead of faulting the task.
            return Task.Run(() =>
            {
                try
                {
                    var library = new MaterialLibrary();
                    for (int i = 0; i < materials.Count; i++)
                    {
                        library.Materials.Add(new Material { Name = "mat" + (i + 1), Ambient = materials[i].AmbientColor, Diffuse = materials[i].DiffuseColor, Specular = materials[i].SpecularColor });
                    }
                    return library.Write(filename);
                }
                catch (Exception)
                {
                    return false;
                }
            });
        }
        /// <summary>
        /// Checks only the uncompressed key, so a file stored compressed under name + ".rfcmprs"
        /// gives false.
        /// </summary>
        public static bool FileInResources(XcDoc activeDoc, string identifier, string prefix)
        {
            string name = $"{prefix}_{identifier}";
            return activeDoc.Resources.ContainsKey(name);
        }
        /// <summary>
        /// Closing the DeflateStream writes its final block before the bytes are read.
        /// MemoryStream.ToArray still returns the data after that close has also closed
        /// storeStream.
        /// </summary>
        private static byte[] Compress(byte[] data)
        {
            using (MemoryStream readStream = new MemoryStream(data))
            {
                using(MemoryStream storeStream = new MemoryStream())
                {
                    using (DeflateStream compressionStream = new DeflateStream(storeStream, CompressionMode.Compress))
                    {
                        readStream.Flush();
                        readStream.CopyTo(compressionStream);
                        compressionStream.Close();
                        storeStream.Flush();
                        return storeStream.ToArray();
                    }
                }
            }
        }
        /// <summary>
        /// Inverse of Compress: inflates raw Deflate data into a new array.
        /// </summary>
        private static byte[] Decompress(byte[] data)
        {
            using (MemoryStream readStream = new MemoryStream(data))
            {
                using (MemoryStream storeStream = new MemoryStream())
                {
                    using (DeflateStream compressionStream = new DeflateStream(readStream, CompressionMode.Decompress))
                    {
                        readStream.Flush();
                        compressionStream.CopyTo(storeStream);
                        compressionStream.Flush();
                        storeStream.Flush();
                        return storeStream.ToArray();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes a resource only when no tree item still lists it in its "Resources" custom data.
        /// Items come from the PieceSchematic tree in a zone explorer document or from the
        /// Schematic tree in a schematic document. For any other document type the list stays empty
        /// and nothing blocks removal. The key gets the prefix_ part only when a prefix is given.
        /// </summary>
        public static bool RemoveItem(XcDoc activeDoc, string identifier, string prefix)
        {

            List<XcEntity> itemEntities = new List<XcEntity>();
            if (activeDoc.GetDocType() == eDocType.DrawingZoneExplorer)
            {
                itemEntities = activeDoc.GetTree(eTreeStyle.PieceSchematic).GetFlatTreeItems(true);
            }
            else if(activeDoc.GetDocType() == eDocType.Schematic)
            {
                itemEntities = activeDoc.GetTree(eTreeStyle.Schematic).GetFlatTreeItems(true) ;
            }
            string name = identifier;
            if (!string.IsNullOrEmpty(prefix))
            {
                name = $"{prefix}_{identifier}";
            }
            //Make sure no One uses this name
            foreach (XcEntity ent in itemEntities)
            {
                var entItems = ResourceUtils.GetItems(ent);
                if (entItems != null && entItems.Contains(name))
                {
                    //Cant Delete
                    return false;
                }
            }
            //Actually remove the resource
            activeDoc.Resources.Remove(name);
            // Returns true even when no resource of that name existed.
            return true;

        }
        /// <summary>
        /// Links only to a resource already in the document. Setting Link replaces any earlier
        /// link, and UpdateResourcesUsed then rewrites "Resources" to that one name: linking "a"
        /// and then "b" leaves Link and "Resources" both "b". If the name is already listed,
        /// nothing changes.
        /// </summary>
        public static void LinkResourceToEntity(XcDoc activeDoc, XcEntity resourceEntity, string identifier, string prefix = "")
        {
            string name = identifier;
            if (!string.IsNullOrEmpty(prefix))
            {
                name = $"{prefix}_{identifier}";
            }
            if (activeDoc.Resources.ContainsKey(name))
            {
                //add to the resource list in the custom data
                var customList = GetItems(resourceEntity) ?? new string[0];
                if (!customList.Contains(name))
                {
                    resourceEntity.Link = name;
                    UpdateResourcesUsed(resourceEntity);
                }
            }
        }
        /// <summary>
        /// Acts only when the prefixed name is both a stored resource and listed on the entity; it
        /// then matches custom-data entries whose value contains the bare identifier, not the
        /// prefixed name.
        /// </summary>
        public static void RemoveEntryFromCustomData(XcDoc activeDoc, XcEntity resourceEntity, string identifier, string prefix = "")
        {
            string name = identifier;
            if (!string.IsNullOrEmpty(prefix))
            {
                name = $"{prefix}_{identifier}";
            }
            if (activeDoc.Resources.ContainsKey(name))
            {
                var customList = GetItems(resourceEntity) ?? new string[0];
                if (customList.Contains(name))
                {
                    foreach (var entry in resourceEntity.CustomData)
                    {
                        if (entry.Value.Contains(identifier))
                        {
                            //Found
                            resourceEntity.CustomData.Remove(entry.Key);
                            resourceEntity.CustomData.Remove(entry.Value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Splits the "Resources" custom data on commas and keeps empty parts. Returns null when
        /// the key is absent, and callers either replace that with an empty array or check for it.
        /// </summary>
        static string[] GetItems(XcEntity entity)
        {
            if (entity.CustomData.ContainsKey("Resources"))
            {
                return entity.CustomData["Resources"].Split(new string[] { "," }, StringSplitOptions.None);
            }
            return null;
        }
        /// <summary>
        /// Rebuilds "Resources" from Link alone: a non-empty Link becomes its single entry, and an
        /// empty or null Link removes the key, so GetItems then returns null.
        /// </summary>
        public static void UpdateResourcesUsed(XcEntity ent)
        {
            if (ent == null || ent.CustomData == null)
                return;

            List<string> usedResources = new List<string>();
            if (!String.IsNullOrEmpty(ent.Link))
            {
                usedResources.Add(ent.Link);
            }

            if (usedResources.Count > 0)
            {
                ent.CustomData["Resources"] = String.Join(",", usedResources);
                return;
            }
            ent.CustomData.Remove("Resources");
        }
    }
}
