/*
 * Loads and saves a list of rows kept as semicolon-separated text, one row per line: a leading
 * field, a float offset, then any number of integer block values. Read parses each line into a
 * LacBlockRow and appends it to Rows. Write numbers the rows from 1 and writes the offset with its
 * fractional part dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text;

namespace DravoVia
{
    public class LacDoc
    {
        private char[] LICENCE_FIELD_SEPARATOR = new char[1] { ';' };

        private string markFld;

        private List<LacBlockRow> blocksFld = new List<LacBlockRow>();

        public string MarkNumber
        {
            get
            {
                return markFld;
            }
            set
            {
                markFld = value;
            }
        }

        public List<LacBlockRow> Rows => blocksFld;

        public bool Read(string filename)
        {
            if (!File.Exists(filename))
            {
                return false;
            }
            string[] array = File.ReadAllLines(filename);
            foreach (string text in array)
            {
                // Empty fields are dropped, including the trailing one that Write leaves after the
                // last value.
                string[] array2 = text.Split(LICENCE_FIELD_SEPARATOR, StringSplitOptions.RemoveEmptyEntries);
                // Lines with fewer than two non-empty fields are skipped. The first field is never
                // read, so any row number in the file is discarded.
                if (array2.Length >= 2)
                {
                    LacBlockRow lacBlockRow = new LacBlockRow();
                    float result = 0f;
                    // TryParse uses the current culture and yields 0 when parsing fails, so a
                    // malformed offset or block becomes 0 rather than an error. For example,
                    // "3;12.5;4;x" gives offset 12.5 and blocks [4, 0].
                    float.TryParse(array2[1], out result);
                    lacBlockRow.Offset = result;
                    for (int j = 2; j < array2.Length; j++)
                    {
                        int result2 = 0;
                        int.TryParse(array2[j], out result2);
                        lacBlockRow.Blocks.Add(result2);
                    }
                    // Rows is not cleared first, so calling Read twice appends every row a second
                    // time.
                    Rows.Add(lacBlockRow);
                }
            }
            return true;
        }

        public void Write(string filename)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < Rows.Count; i++)
            {
                LacBlockRow lacBlockRow = Rows[i];
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(i + 1);
                stringBuilder.Append(';');
                // Truncation goes toward zero, so 12.9 is written as 12 and -3.7 as -3.
                double value = Math.Truncate((double)lacBlockRow.Offset);
                stringBuilder.Append(value);
                stringBuilder.Append(';');
                foreach (int block in lacBlockRow.Blocks)
                {
                    stringBuilder.Append(block);
                    stringBuilder.Append(';');
                }
                list.Add(stringBuilder.ToString());
            }
            File.WriteAllLines(filename, list);
        }
    }
    public class LacBlockRow
    {
        private float offsetFld;

        private List<int> blocksFld = new List<int>();

        public float Offset
        {
            get
            {
                return offsetFld;
            }
            set
            {
                offsetFld = value;
            }
        }

        public List<int> Blocks => blocksFld;

        public override string ToString()
        {
            // Unlike Write, this rounds the offset, and Math.Round rounds halves to even, so 2.5
            // shows as 2.
            string text = "Row: offset " + Math.Round((double)Offset) + " ";
            foreach (int block in Blocks)
            {
                text = text + " " + block;
            }
            return text;
        }
    }
}
