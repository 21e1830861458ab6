/*
 * Keeps a process-wide registry of fonts keyed by file name without directory or extension.
 * AddFont reads every glyph description line, builds a Font from them and stores the atlas bytes.
 */
using System.Collections.Generic;
using System.IO;

namespace DravoVia.Geometry
{
    public class FontManager
    {
        public static readonly FontManager Instance = new FontManager();

        public Dictionary<string, Font> Fonts => fonts;
        
        public void AddFont(Stream atlasStream, StreamReader charInfoStream, string name)
        {
            name = Path.GetFileNameWithoutExtension(name);
            // A name that is already registered is ignored, and neither stream is read.
            if (fonts.ContainsKey(name))
                return;
            var list = new List<string>();
            //Read all lines
            string? s;
            while((s = charInfoStream.ReadLine()) != null)
            {
                list.Add(s);
            }
            Font font = new Font();
            font.BuildDictionary(list.ToArray());
            font.Atlas = GeomUtils.ReadFully(atlasStream);
            fonts.Add(name, font);
        }
        private Dictionary<string, Font> fonts = new Dictionary<string, Font>();
    }
}
