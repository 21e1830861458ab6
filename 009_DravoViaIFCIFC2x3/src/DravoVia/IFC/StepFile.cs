using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace DravoVia.IFC
{
    /// <summary>
    /// One instance of the DATA section: #Id=NAME(Attributes).
    /// </summary>
    public class StepRecord
    {
        public int Id;
        public string Name;
        public List<object> Attributes;
    }

    /// <summary>
    /// A #n parameter, resolved by IfcReader once all instances exist.
    /// </summary>
    public sealed class StepReference
    {
        public int Id;
    }

    /// <summary>
    /// An enumeration parameter (.NAME.), held without its dots.
    /// </summary>
    public sealed class StepEnumeration
    {
        public string Value;
    }

    /// <summary>
    /// A typed parameter such as IFCLABEL('x'): the defined type's name and its value.
    /// </summary>
    public sealed class StepTypedValue
    {
        public string TypeName;
        public object Value;
    }

    /// <summary>
    /// The * parameter of an attribute redeclared as derived.
    /// </summary>
    public sealed class StepDerived
    {
        public static readonly StepDerived Instance = new StepDerived();
    }

    /// <summary>
    /// Reads the DATA section of an ISO 10303-21 (STEP) file into records. Parameter values are
    /// held as: $ null, * StepDerived, 'text' string, integers long, reals double, .X.
    /// StepEnumeration, #n StepReference, (a,b) List of object, NAME(v) StepTypedValue.
    /// </summary>
    public class StepFile
    {
        private const int EndOfFile = -1;

        private TextReader reader;
        private string pendingError;

        public Dictionary<int, StepRecord> Data { get; private set; } = new Dictionary<int, StepRecord>();

        /// <summary>
        /// An XML data block carried with the model; a plain STEP text file carries none.
        /// </summary>
        public XDocument XmlDocument { get; private set; }

        /// <summary>
        /// Reads the records up to the end of the DATA section from the reader's position (a
        /// header left unread is skipped). Returns an empty string on success; else a message
        /// naming the broken record, and Data stays empty.
        /// </summary>
        public string Read(StreamReader sr, ReportProgressDelegate reportProgress)
        {
            this.reader = sr;
            this.pendingError = null;
            var records = new Dictionary<int, StepRecord>();
            long length = sr.BaseStream.CanSeek ? sr.BaseStream.Length : 0;
            int lastPercent = -1;
            bool inData = false;
            string statement;
            while ((statement = this.NextStatement()) != null)
            {
                if (statement.Length == 0)
                {
                    continue;
                }
                if (statement[0] != '#')
                {
                    string keyword = statement.ToUpperInvariant();
                    if (keyword == "DATA")
                    {
                        inData = true;
                    }
                    else if ((inData && keyword == "ENDSEC") || keyword == "END-ISO-10303-21")
                    {
                        break;
                    }
                    continue;
                }
                StepRecord record;
                try
                {
                    record = ParseRecord(statement);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException)
                {
                    return string.Format("Broken record {0}: {1}.", Shorten(statement), e.Message);
                }
                if (record == null)
                {
                    // A complex instance (#n=(A(..)B(..))): not part of the object model.
                    continue;
                }
                if (records.ContainsKey(record.Id))
                {
                    return string.Format("Instance #{0} is defined twice.", record.Id);
                }
                records.Add(record.Id, record);

                if (reportProgress != null && length > 0)
                {
                    int percent = (int)(30 * sr.BaseStream.Position / length);
                    if (percent != lastPercent)
                    {
                        lastPercent = percent;
                        reportProgress(percent, "Reading IFC document...");
                    }
                }
            }
            if (statement == null && this.pendingError != null)
            {
                return this.pendingError;
            }
            this.Data = records;
            return string.Empty;
        }

        /// <summary>
        /// The next statement up to its ';' with comments left out and surrounding white space
        /// trimmed; null at the end of the file (pendingError tells of a statement left open).
        /// </summary>
        private string NextStatement()
        {
            var sb = new StringBuilder();
            bool started = false;
            int c;
            while ((c = this.reader.Read()) != EndOfFile)
            {
                if (c == '/' && this.reader.Peek() == '*')
                {
                    this.reader.Read();
                    if (!this.SkipComment())
                    {
                        break;
                    }
                    continue;
                }
                if (!started)
                {
                    if (char.IsWhiteSpace((char)c))
                    {
                        continue;
                    }
                    started = true;
                }
                if (c == ';')
                {
                    return sb.ToString().TrimEnd();
                }
                sb.Append((char)c);
                if (c == '\'' || c == '"')
                {
                    // Copy the string as it stands; a ';' inside it ends nothing.
                    int quote = c;
                    while ((c = this.reader.Read()) != EndOfFile)
                    {
                        sb.Append((char)c);
                        if (c == quote)
                        {
                            break;
                        }
                    }
                }
            }
            if (started)
            {
                this.pendingError = string.Format("Broken record {0}: not closed by ';'.", Shorten(sb.ToString()));
            }
            return null;
        }

        private bool SkipComment()
        {
            int previous = 0;
            int c;
            while ((c = this.reader.Read()) != EndOfFile)
            {
                if (previous == '*' && c == '/')
                {
                    return true;
                }
                previous = c;
            }
            return false;
        }

        private static string Shorten(string statement)
        {
            return statement.Length > 60 ? statement.Substring(0, 60) + "..." : statement;
        }

        /// <summary>
        /// Parses "#12=IFCWALL(...)"; returns null for a complex instance. Throws FormatException
        /// when the record is broken.
        /// </summary>
        public static StepRecord ParseRecord(string statement)
        {
            int pos = 1;
            int start = pos;
            while (pos < statement.Length && char.IsDigit(statement[pos]))
            {
                pos++;
            }
            if (pos == start || !int.TryParse(statement.Substring(start, pos - start), NumberStyles.None, CultureInfo.InvariantCulture, out int id))
            {
                throw new FormatException("no instance number after '#'");
            }
            SkipWhiteSpace(statement, ref pos);
            if (pos >= statement.Length || statement[pos] != '=')
            {
                throw new FormatException("'=' expected after #" + id);
            }
            pos++;
            SkipWhiteSpace(statement, ref pos);
            if (pos < statement.Length && statement[pos] == '(')
            {
                return null;
            }
            string name = ReadKeyword(statement, ref pos);
            if (name.Length == 0)
            {
                throw new FormatException("entity name expected after #" + id + "=");
            }
            SkipWhiteSpace(statement, ref pos);
            if (pos >= statement.Length || statement[pos] != '(')
            {
                throw new FormatException("'(' expected after " + name);
            }
            List<object> attributes = ReadList(statement, ref pos);
            SkipWhiteSpace(statement, ref pos);
            if (pos != statement.Length)
            {
                throw new FormatException("unexpected text after the attribute list");
            }
            return new StepRecord { Id = id, Name = name.ToUpperInvariant(), Attributes = attributes };
        }

        private static void SkipWhiteSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
        }

        private static string ReadKeyword(string s, ref int pos)
        {
            int start = pos;
            while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_' || s[pos] == '-' || s[pos] == '!'))
            {
                pos++;
            }
            return s.Substring(start, pos - start);
        }

        /// <summary>
        /// Reads "(a,b,...)" from the '(' at pos; pos ends after the ')'.
        /// </summary>
        private static List<object> ReadList(string s, ref int pos)
        {
            var list = new List<object>();
            pos++;
            SkipWhiteSpace(s, ref pos);
            if (pos < s.Length && s[pos] == ')')
            {
                pos++;
                return list;
            }
            while (true)
            {
                list.Add(ReadValue(s, ref pos));
                SkipWhiteSpace(s, ref pos);
                if (pos >= s.Length)
                {
                    throw new FormatException("')' missing");
                }
                char c = s[pos++];
                if (c == ')')
                {
                    return list;
                }
                if (c != ',')
                {
                    throw new FormatException("',' or ')' expected, found '" + c + "'");
                }
            }
        }

        private static object ReadValue(string s, ref int pos)
        {
            SkipWhiteSpace(s, ref pos);
            if (pos >= s.Length)
            {
                throw new FormatException("value expected");
            }
            char c = s[pos];
            switch (c)
            {
                case '$':
                    pos++;
                    return null;
                case '*':
                    pos++;
                    return StepDerived.Instance;
                case '\'':
                    return ReadString(s, ref pos);
                case '"':
                    {
                        int end = s.IndexOf('"', pos + 1);
                        if (end < 0)
                        {
                            throw new FormatException("binary value not closed");
                        }
                        string binary = s.Substring(pos + 1, end - pos - 1);
                        pos = end + 1;
                        return binary;
                    }
                case '#':
                    {
                        int start = ++pos;
                        while (pos < s.Length && char.IsDigit(s[pos]))
                        {
                            pos++;
                        }
                        if (pos == start)
                        {
                            throw new FormatException("no instance number after '#'");
                        }
                        return new StepReference { Id = int.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture) };
                    }
                case '.':
                    {
                        int end = s.IndexOf('.', pos + 1);
                        if (end < 0)
                        {
                            throw new FormatException("enumeration not closed by '.'");
                        }
                        string value = s.Substring(pos + 1, end - pos - 1).Trim();
                        pos = end + 1;
                        return new StepEnumeration { Value = value };
                    }
                case '(':
                    return ReadList(s, ref pos);
            }
            if (char.IsDigit(c) || c == '-' || c == '+')
            {
                int start = pos;
                bool real = false;
                while (pos < s.Length && (char.IsDigit(s[pos]) || "+-.Ee".IndexOf(s[pos]) >= 0))
                {
                    real |= s[pos] == '.' || s[pos] == 'E' || s[pos] == 'e';
                    pos++;
                }
                string number = s.Substring(start, pos - start);
                if (real)
                {
                    if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    {
                        return d;
                    }
                }
                else if (long.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l))
                {
                    return l;
                }
                throw new FormatException("bad number '" + number + "'");
            }
            if (char.IsLetter(c))
            {
                string typeName = ReadKeyword(s, ref pos);
                SkipWhiteSpace(s, ref pos);
                if (pos >= s.Length || s[pos] != '(')
                {
                    throw new FormatException("'(' expected after " + typeName);
                }
                List<object> inner = ReadList(s, ref pos);
                if (inner.Count != 1)
                {
                    throw new FormatException(typeName + " takes one value");
                }
                return new StepTypedValue { TypeName = typeName.ToUpperInvariant(), Value = inner[0] };
            }
            throw new FormatException("unexpected '" + c + "'");
        }

        /// <summary>
        /// Reads a 'string' with its '' and \ escapes (\\, \S\c, \X\hh, \X2\...\X0\, \X4\...\X0\).
        /// </summary>
        private static string ReadString(string s, ref int pos)
        {
            var sb = new StringBuilder();
            pos++;
            while (pos < s.Length)
            {
                char c = s[pos++];
                if (c == '\'')
                {
                    if (pos < s.Length && s[pos] == '\'')
                    {
                        sb.Append('\'');
                        pos++;
                        continue;
                    }
                    return sb.ToString();
                }
                if (c == '\\' && pos < s.Length)
                {
                    if (s[pos] == '\\')
                    {
                        sb.Append('\\');
                        pos++;
                        continue;
                    }
                    if (StartsWith(s, pos, "S\\") && pos + 2 < s.Length)
                    {
                        sb.Append((char)(s[pos + 2] + 128));
                        pos += 3;
                        continue;
                    }
                    if (StartsWith(s, pos, "X\\") && pos + 4 <= s.Length)
                    {
                        sb.Append((char)Convert.ToInt32(s.Substring(pos + 2, 2), 16));
                        pos += 4;
                        continue;
                    }
                    if (StartsWith(s, pos, "X2\\") || StartsWith(s, pos, "X4\\"))
                    {
                        int digits = s[pos + 1] == '2' ? 4 : 8;
                        int end = s.IndexOf("\\X0\\", pos, StringComparison.Ordinal);
                        if (end < 0)
                        {
                            throw new FormatException("\\" + s.Substring(pos, 3) + " not closed by \\X0\\");
                        }
                        for (int i = pos + 3; i + digits <= end; i += digits)
                        {
                            sb.Append(char.ConvertFromUtf32(Convert.ToInt32(s.Substring(i, digits), 16)));
                        }
                        pos = end + 4;
                        continue;
                    }
                }
                sb.Append(c);
            }
            throw new FormatException("string not closed");
        }

        private static bool StartsWith(string s, int pos, string value)
        {
            return string.CompareOrdinal(s, pos, value, 0, value.Length) == 0;
        }
    }
}
