/*
 * Loads and saves material definitions in a line-based text format made of keyword lines (newmtl,
 * Ka, Kd, Ks, illum, map_Ka, map_Kd, map_Ks). The materials are held in one list, which Read
 * replaces and which Write and LookupMaterial use. Read builds one Material per newmtl block, and
 * ReadColor turns each colour line into an opaque XcColor. Write emits only the name, the three
 * colours and a fixed illum line per material, so textures and the illum value that was read are
 * not written back. LookupMaterial maps a draw colour back to the first material that has that
 * diffuse colour.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using DravoVia.Geometry;

namespace DravoVia
{
    public class MaterialLibrary
    {
        /// <summary>
        /// Materials are kept in file order, and Read clears the list first, so it holds the
        /// materials of one file only.
        /// </summary>
        private List<Material> materials = new List<Material>();

        public List<Material> Materials
        {
            get { return materials; }
        }

        public void Read(string path)
        {
            materials.Clear();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Regex.Split always returns at least one element, so a trimmed empty line gives a
                // single empty token and tokens[0] always exists. Lines outside a newmtl block and
                // unknown keywords are skipped.
                string[] tokens = Regex.Split(line, @"[\s]+");
                if (tokens[0] == "newmtl")
                {
                    Material mtl = new Material();
                    mtl.LibraryPath = path;
                    if (tokens.Length > 1)
                    {
                        mtl.Name = ObjReader.ParseString(line);
                    }
                    // A block ends at the first blank line or at the last line of the file. The
                    // blank line is read in the body but matches no keyword, and then the
                    // condition stops the loop. Example: "newmtl A", "Kd 1 0 0", "", "newmtl B"
                    // gives A a red diffuse colour, and the outer loop then reads B.
                    while (!string.IsNullOrEmpty(line) && i < lines.Length - 1)
                    {
                        i++;
                        line = lines[i].Trim();
                        tokens = Regex.Split(line, @"[\s]+");
                        if (tokens[0] == "Ka")// Material ambient (the ambient color of the material)
                        {
                            mtl.Ambient = ReadColor(tokens);
                        }
                        else if (tokens[0] == "Kd") // Material diffuse (the diffuse color of the material)
                        {
                            mtl.Diffuse = ReadColor(tokens);
                        }
                        else if (tokens[0] == "Ks") // Material specular (specular color of the material)
                        {
                            mtl.Specular = ReadColor(tokens);
                        }
                        else if (tokens[0] == "illum") // Illumination model
                        {
                            mtl.Illum = int.Parse(tokens[1]);
                        }
                        else if (tokens[0] == "map_Ka") // Material ambient texture
                        {
                            mtl.AmbientTexture = tokens[1];
                        }
                        else if (tokens[0] == "map_Kd") // Material diffuse texture
                        {
                            mtl.DiffuseTexture = tokens[1];
                        }
                        else if (tokens[0] == "map_Ks") // Material specular texture 
                        {
                            mtl.SpecularTexture = tokens[1];
                        }
                        else if (tokens[0] == "newmtl") // Next material without an empty line before it: the outer loop reads it
                        {
                            // Stepping back one line lets the outer loop's increment land on this
                            // newmtl line again.
                            i--;
                            break;
                        }
                    }
                    // Any field with no line in the block keeps the default value of Material.
                    materials.Add(mtl);
                }
            }
        }

        private XcColor ReadColor(string[] tokens)
        {
            // A line with fewer than three components gives black instead of failing.
            if (tokens.Length < 4)
                return XcColor.Black;

            int opacity = 255;
            // Each component is scaled by 255 and truncated, so 0.5 becomes 127.5 and is stored as
            // 127. Alpha is always 255.
            byte r = (byte)(float.Parse(tokens[1]) * 255);
            byte g = (byte)(float.Parse(tokens[2]) * 255);
            byte b = (byte)(float.Parse(tokens[3]) * 255);

            return new XcColor(opacity, r, g, b);
        }

        public bool Write(string filename)
        {
            using (StreamWriter sw = File.CreateText(filename))
            {
                string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // File.CreateText overwrites any existing file.
                sw.WriteLine("# Material library created by Xcelerator " + version + ": " + Path.GetFileName(filename));
                foreach (Material material in materials)
                {
                    // Read ends the previous block at this blank line before each newmtl.
                    sw.WriteLine();
                    sw.WriteLine("newmtl " + material.Name);
                    sw.WriteLine("Ka " + material.Ambient.DR.ToString("F6") + " " + material.Ambient.DG.ToString("F6") + " " + material.Ambient.DB.ToString("F6"));
                    sw.WriteLine("Kd " + material.Diffuse.DR.ToString("F6") + " " + material.Diffuse.DG.ToString("F6") + " " + material.Diffuse.DB.ToString("F6"));
                    sw.WriteLine("Ks " + material.Specular.DR.ToString("F6") + " " + material.Specular.DG.ToString("F6") + " " + material.Specular.DB.ToString("F6"));
                    // illum is written as 2 for every material, whatever its Illum holds.
                    sw.WriteLine("illum 2");
                }
            }
            // Every completed write returns true, and I/O failures surface as exceptions.
            return true;
        }

        public Material LookupMaterial(XcColor drawColor)
        {
            foreach(Material material in materials)
            {
                // Colours are compared with the XcColor == operator. The first match in list order
                // wins, and null means no material matched.
                if (material.Diffuse == drawColor)
                {
                    return material;     
                }
            }
            return null;
        }

    }

}
