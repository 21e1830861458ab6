// Stand-in for netDxf's DxfDocument: loads an ASCII DXF file, lists the layers of its LAYER table, and saves it
// unchanged but for the entities added to it, which are written into its ENTITIES section.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        private readonly List<(int Code, string Value)> _pairs;
        private readonly Encoding _encoding;
        private readonly List<Layer> _layers = new List<Layer>();

        private DxfDocument(List<(int Code, string Value)> pairs, Encoding encoding)
        {
            _pairs = pairs;
            _encoding = encoding;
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

        public IReadOnlyList<Layer> Layers => _layers;

        public DrawingEntities Entities { get; } = new DrawingEntities();

        /// <summary>Reads an ASCII DXF file (text of group code / value line pairs).</summary>
        public static DxfDocument Load(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            if (Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 18)) == "AutoCAD Binary DXF")
                throw new NotSupportedException("Binary DXF files are not supported: " + file);

            // Files before AutoCAD 2007 (AC1021) are in an ANSI code page, kept byte for byte through Latin-1; later ones are UTF-8.
            List<(int Code, string Value)> pairs = Parse(Encoding.Latin1.GetString(bytes), file);
            string version = HeaderValue(pairs, "$ACADVER", 1);
            Encoding encoding = Encoding.Latin1;
            if (version != null && string.CompareOrdinal(version, "AC1021") >= 0)
            {
                encoding = new UTF8Encoding(false);
                pairs = Parse(encoding.GetString(bytes).TrimStart('\uFEFF'), file);
            }
            return new DxfDocument(pairs, encoding);
        }

        /// <summary>Writes the drawing with the added entities at the end of its ENTITIES section.</summary>
        public void Save(string file)
        {
            List<(int Code, string Value)> pairs = new List<(int Code, string Value)>(_pairs);
            string version = HeaderValue(pairs, "$ACADVER", 1);
            bool subclassMarkers = version != null && string.CompareOrdinal(version, "AC1009") > 0;

            // Handles continue from the header's $HANDSEED; the owner of the entities is the model space block record.
            int seedIndex = HeaderValueIndex(pairs, "$HANDSEED", 5);
            long nextHandle = seedIndex < 0 ? 0 : long.Parse(pairs[seedIndex].Value.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            string owner = ModelSpaceHandle(pairs);

            List<(int Code, string Value)> added = new List<(int Code, string Value)>();
            foreach (EntityObject entity in Entities)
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
            if (sectionEnd >= 0)
            {
                pairs.InsertRange(sectionEnd, added);
            }
            else
            {
                added.Insert(0, (0, "SECTION"));
                added.Insert(1, (2, "ENTITIES"));
                added.Add((0, "ENDSEC"));
                int eof = pairs.FindIndex(p => p.Code == 0 && p.Value.Trim() == "EOF");
                if (eof < 0)
                {
                    pairs.AddRange(added);
                    pairs.Add((0, "EOF"));
                }
                else
                {
                    pairs.InsertRange(eof, added);
                }
            }

            StringBuilder text = new StringBuilder();
            foreach (var (code, value) in pairs)
                text.Append(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)).Append("\r\n").Append(value).Append("\r\n");
            File.WriteAllBytes(file, _encoding.GetBytes(text.ToString()));
        }

        private static List<(int Code, string Value)> Parse(string text, string file)
        {
            string[] lines = text.Split('\n');
            List<(int Code, string Value)> pairs = new List<(int Code, string Value)>();
            int count = lines.Length;
            while (count > 0 && lines[count - 1].Trim().Length == 0) count--;
            if (count % 2 != 0) throw new InvalidDataException("Not a DXF file (odd number of lines): " + file);
            for (int i = 0; i < count; i += 2)
            {
                if (!int.TryParse(lines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int code))
                    throw new InvalidDataException($"Not a DXF file (line {i + 1} is no group code): {file}");
                pairs.Add((code, lines[i + 1].TrimEnd('\r')));
            }
            return pairs;
        }

        private static int HeaderValueIndex(List<(int Code, string Value)> pairs, string variable, int code)
        {
            int i = pairs.FindIndex(p => p.Code == 9 && p.Value.Trim() == variable);
            return i >= 0 && i + 1 < pairs.Count && pairs[i + 1].Code == code ? i + 1 : -1;
        }

        private static string HeaderValue(List<(int Code, string Value)> pairs, string variable, int code)
        {
            int i = HeaderValueIndex(pairs, variable, code);
            return i < 0 ? null : pairs[i].Value.Trim();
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
    public class DrawingEntities : IEnumerable<EntityObject>
    {
        private readonly List<EntityObject> _entities = new List<EntityObject>();

        public void Add(EntityObject entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            _entities.Add(entity);
        }

        public IEnumerator<EntityObject> GetEnumerator() => _entities.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
