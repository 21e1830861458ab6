// Stand-in for Excel driven through Office Interop: a worksheet's cells as CSV text (RFC 4180, comma separated, UTF-8).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Csv
    {
        internal static void Write(string path, Worksheet sheet)
        {
            var cells = sheet.UsedCells.ToDictionary(c => c.Key, c => c.Value);
            int rows = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Row);
            int columns = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Column);
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    if (column > 1) text.Append(',');
                    if (cells.TryGetValue((row, column), out object value))
                        text.Append(Quote(Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
                text.Append("\r\n");
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
        }

        internal static void Read(string path, Worksheet sheet)
        {
            string text = File.ReadAllText(path);
            int row = 1, column = 1, i = 0;
            StringBuilder field = new StringBuilder();
            while (i <= text.Length)
            {
                bool quoted = i < text.Length && text[i] == '"';
                field.Clear();
                if (quoted)
                {
                    for (i++; i < text.Length; i++)
                    {
                        if (text[i] != '"') { field.Append(text[i]); continue; }
                        if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; continue; }
                        i++;
                        break;
                    }
                }
                while (i < text.Length && text[i] != ',' && text[i] != '\r' && text[i] != '\n')
                    field.Append(text[i++]);
                if (field.Length > 0 || quoted)
                    sheet.SetValue(row, column, field.ToString());
                if (i >= text.Length) break;
                if (text[i] == ',')
                {
                    column++;
                }
                else
                {
                    if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row++;
                    column = 1;
                }
                i++;
            }
        }

        private static string Quote(string text) =>
            text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
    }
}
