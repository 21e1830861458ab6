// Stand-in for netDxf's DxfDocument: loads an ASCII DXF file, lists the layers of its LAYER table, and saves it
// unchanged but for the entities added to it, which are written into its ENTITIES section.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        private readonly List<(int Code, string Value)> _pairs;
        private readonly List<Layer> _layers = new List<Layer>();

        private DxfDocument(List<(int Code, string Value)> pairs)
        {
            _pairs = pairs;
            for (int i = 0; i < _pairs.Count; i++)
            {
                if (_pairs[i].Code != 0 || _pairs[i].Value.Trim() != "LAYER") continue;
                for (int j = i + 1; j < _pairs.Count && _pairs[j].Code != 0; j++)
                {
                    if (_pairs[j].Code == 2)
                    {
                        _layers.Add(new Layer(_pairs[j].Value.Trim()));
                        break;
                    }
                }
            }
        }

        public IEnumerable<Layer> Layers => _layers;

        public DrawingEntities Entities { get; } = new DrawingEntities();

        /// <summary>Reads an ASCII DXF file (text of group code / value line pairs), byte for byte through Latin-1.</summary>
        public static DxfDocument Load(string file)
        {
            string[] lines = File.ReadAllText(file, Encoding.Latin1).Split('\n');
            List<(int Code, string Value)> pairs = new List<(int Code, string Value)>();
            for (int i = 0; i + 1 < lines.Length && lines[i].Trim().Length > 0; i += 2)
                pairs.Add((int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture), lines[i + 1].TrimEnd('\r')));
            return new DxfDocument(pairs);
        }

        /// <summary>Writes the drawing with the added entities at the end of its ENTITIES section.</summary>
        public void Save(string file)
        {
            List<(int Code, string Value)> pairs = new List<(int Code, string Value)>(_pairs);
            string version = HeaderValue(pairs, "$ACADVER", 1);
            bool subclassMarkers = version != null && string.CompareOrdinal(version.Trim(), "AC1009") > 0;

            // Handles continue from the header's $HANDSEED; the owner of the entities is the model space block record.
            int seedIndex = HeaderValueIndex(pairs, "$HANDSEED", 5);
            long nextHandle = seedIndex < 0 ? 0 : long.Parse(pairs[seedIndex].Value.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            string owner = ModelSpaceHandle(pairs);

            List<(int Code, string Value)> added = new List<(int Code, string Value)>();
            foreach (EntityObject entity in Entities.Items)
            {
                added.Add((0, entity.DxfName));
                if (seedIndex >= 0)
                {
                    added.Add((5, (nextHandle++).ToString("X", CultureInfo.InvariantCulture)));
                    if (owner != null) added.Add((330, owner));
                }
                if (subclassMarkers) added.Add((100, "AcDbEntity"));
                added.Add((8, entity.Layer.Name));
                if (subclassMarkers) added.Add((100, entity.SubclassMarker));
                added.AddRange(entity.GetData());
            }
            if (seedIndex >= 0)
                pairs[seedIndex] = (5, nextHandle.ToString("X", CultureInfo.InvariantCulture));

            int sectionEnd = EntitiesSectionEnd(pairs);
            if (sectionEnd < 0)
            {
                // No ENTITIES section: one is put before the end of the file.
                sectionEnd = pairs.FindIndex(p => p.Code == 0 && p.Value.Trim() == "EOF");
                added.Insert(0, (0, "SECTION"));
                added.Insert(1, (2, "ENTITIES"));
                added.Add((0, "ENDSEC"));
            }
            pairs.InsertRange(sectionEnd, added);

            StringBuilder text = new StringBuilder();
            foreach (var (code, value) in pairs)
                text.Append(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)).Append("\r\n").Append(value).Append("\r\n");
            File.WriteAllText(file, text.ToString(), Encoding.Latin1);
        }

        private static int HeaderValueIndex(List<(int Code, string Value)> pairs, string variable, int code)
        {
            int i = pairs.FindIndex(p => p.Code == 9 && p.Value.Trim() == variable);
            return i >= 0 && i + 1 < pairs.Count && pairs[i + 1].Code == code ? i + 1 : -1;
        }

        private static string HeaderValue(List<(int Code, string Value)> pairs, string variable, int code)
        {
            int i = HeaderValueIndex(pairs, variable, code);
            return i < 0 ? null : pairs[i].Value;
        }

        private static string ModelSpaceHandle(List<(int Code, string Value)> pairs)
        {
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Code != 0 || pairs[i].Value.Trim() != "BLOCK_RECORD") continue;
                string handle = null;
                bool modelSpace = false;
                for (int j = i + 1; j < pairs.Count && pairs[j].Code != 0; j++)
                {
                    if (pairs[j].Code == 5) handle = pairs[j].Value.Trim();
                    if (pairs[j].Code == 2) modelSpace = pairs[j].Value.Trim().Equals("*Model_Space", StringComparison.OrdinalIgnoreCase);
                }
                if (modelSpace) return handle;
            }
            return null;
        }

        private static int EntitiesSectionEnd(List<(int Code, string Value)> pairs)
        {
            for (int i = 0; i + 1 < pairs.Count; i++)
            {
                if (pairs[i].Code == 0 && pairs[i].Value.Trim() == "SECTION" && pairs[i + 1].Code == 2 && pairs[i + 1].Value.Trim() == "ENTITIES")
                    return pairs.FindIndex(i + 2, p => p.Code == 0 && p.Value.Trim() == "ENDSEC");
            }
            return -1;
        }
    }

    /// <summary>The entities added to a drawing.</summary>
    public class DrawingEntities
    {
        internal readonly List<EntityObject> Items = new List<EntityObject>();

        public void Add(EntityObject entity) => Items.Add(entity);
    }
}
