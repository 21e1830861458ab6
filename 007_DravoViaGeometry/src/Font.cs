/*
 * Holds one bitmap font: BuildDictionary turns glyph description lines into per-character atlas
 * rectangles and offsets. The atlas bytes, its width and its ID are set by callers through plain
 * properties. The -1 values set in the constructor mark fields not yet filled in, and
 * BuildDictionary raises MaxFontHeight and MaxYOffset as taller glyphs are read.
 */
using System.Linq;
using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    public class Font
    {
        private int atlasID; //If -1, it has not been build yet
        private float maxFontHeight;
        private float maxYOffset;
        private byte[] atlas;
        private int atlasWidth;
        /// <summary>
        /// Maps each character to its glyph and is filled only by BuildDictionary; the property has
        /// no setter but returns the dictionary itself, so callers can still add or remove entries.
        /// </summary>
        private Dictionary<char, XcTextCharDefinition> charLookup;
        public Font()
        {
            this.atlasID = -1;
            this.maxFontHeight = -1;
            this.maxYOffset = -1;
            this.atlas = null;
            this.atlasWidth = -1;
            this.charLookup = new Dictionary<char, XcTextCharDefinition>();
        }
        public int AtlasID
        {
            get => atlasID;
            set => atlasID = value;
        }
        public float MaxFontHeight
        {
            get => maxFontHeight;
            set => maxFontHeight = value;
        }
        public float MaxYOffset
        {
            get => maxYOffset;
            set => maxYOffset = value;
        }
        public byte[] Atlas
        {
            get => atlas;
            set => atlas = value;
        }
        public int AtlasWidth
        {
            get => atlasWidth;
            set => atlasWidth = value;
        }
        public Dictionary<char, XcTextCharDefinition> CharLookup => charLookup;

        public void BuildDictionary(string[] lines)
        {
            //File is in the AngelCode BMFont Text File Format so we start with the common information
            foreach (string line in lines)
            {
                // Fields are tab-separated; a line with no tab yields one element, so it is split
                // again on spaces.
                string[] parameters = line.Split('\t');
                if(parameters.Length == 1)
                    parameters = line.Split(' ');
                // Header lines carry no glyph data and are skipped; every other line is read as
                // one glyph.
                if (parameters[0].StartsWith("info") || parameters[0].StartsWith("common"))
                    continue;
                {
                    int unicode = 0;
                    int xcoord= 0;
                    int ycoord = 0;
                    int width = 0;
                    int height = 0;
                    float xoffset = 0;
                    float yoffset = 0;
                    XcTextCharDefinition def = new XcTextCharDefinition();
                    foreach (string parameter in parameters)
                    {
                        // Order matters: xoffset and yoffset must be tested before the bare x and
                        // y prefixes, which also match them, and both id and unicode set the
                        // character code.
                        if (parameter.StartsWith("id") || parameter.StartsWith("unicode"))
                            unicode = Int32.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("xoffset"))
                            xoffset = float.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("x") && !parameter.Contains("width"))
                            xcoord = Int32.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("yoffset"))
                            yoffset = float.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("y"))
                            ycoord = Int32.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("width"))
                            width = Int32.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                        else if(parameter.StartsWith("height"))
                        {
                            height = Int32.Parse(parameter.Substring(parameter.IndexOf('=') + 1));
                            // Because maxFontHeight starts at -1, the first glyph with a
                            // non-negative height takes this branch. The line's base value becomes
                            // MaxYOffset and the height is extended by the part below the base;
                            // for example, height 20 with base 16 gives MaxFontHeight 24.
                            if(height > maxFontHeight)
                            {
                                string line2 = parameters.FirstOrDefault(a => a.StartsWith("base"));
                                line2 = line2.Substring(line2.IndexOf('=') + 1);
                                this.maxYOffset = float.Parse(line2);
                                this.maxFontHeight = height + (height - this.maxYOffset);
                            }
                        }
                    }
                    def.XCoord = xcoord;
                    def.YCoord = ycoord;
                    def.Width = width;
                    def.Height = height;
                    def.XOffset = xoffset;
                    def.YOffset = yoffset;
                    // Add throws if the same character appears twice, and a non-numeric value
                    // above throws from Parse, which ends the whole build.
                    this.charLookup.Add((char)unicode, def);
                    continue;
                }
            }
        }
    }
}
