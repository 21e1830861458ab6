// Stand-in for Excel driven through Office Interop (Excel is a host program and is not rebuilt): an application whose
// workbooks hold their cells in memory. Making it visible, which hands the workbooks to the user, saves each sheet as
// CSV text in the temp folder "DravoVia Excel" (<book> - <sheet>.csv), and again on each later change; opening a
// workbook reads such CSV text. Formatting (bold, colours, alignment, column widths) is taken and not kept.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRgbColor
    {
        rgbKhaki = 9234160
    }

    public enum XlHAlign
    {
        xlHAlignLeft = -4131
    }

    public class Application
    {
        private bool _visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;

        public Sheets Sheets => ActiveWorkbook?.Sheets;

        public Sheets Worksheets => ActiveWorkbook?.Sheets;

        /// <summary>Showing the application hands its workbooks to the user: each is saved as CSV files.</summary>
        public bool Visible
        {
            internal get => _visible;
            set
            {
                _visible = value;
                if (value)
                    foreach (Workbook book in Workbooks.Books)
                        book.SaveAll();
            }
        }
    }

    public class Workbooks
    {
        private readonly Application _application;
        internal readonly List<Workbook> Books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            _application = application;
        }

        /// <summary>A new workbook with one empty sheet; it becomes the active workbook.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(_application, null);
            book.Sheets.Add();
            return Adopt(book);
        }

        /// <summary>Reads a workbook of one sheet from a CSV text file.</summary>
        public Workbook Open(string Filename)
        {
            Workbook book = new Workbook(_application, System.IO.Path.GetFileNameWithoutExtension(Filename));
            Worksheet sheet = book.Sheets.Add();
            sheet.Name = book.Name;
            Csv.Read(Filename, sheet);
            return Adopt(book);
        }

        private Workbook Adopt(Workbook book)
        {
            Books.Add(book);
            _application.ActiveWorkbook = book;
            return book;
        }
    }

    public class Workbook
    {
        private static int _bookCount;

        internal Workbook(Application application, string name)
        {
            Application = application;
            Name = name ?? "Book" + System.Threading.Interlocked.Increment(ref _bookCount);
            Sheets = new Sheets(this);
        }

        internal Application Application { get; }

        internal string Name { get; }

        public Sheets Sheets { get; }

        public dynamic ActiveSheet => ActiveWorksheet;

        internal Worksheet ActiveWorksheet { get; set; }

        internal void SaveAll()
        {
            foreach (Worksheet sheet in Sheets.List)
                Save(sheet);
        }

        /// <summary>Writes the sheet as CSV text in the temp folder "DravoVia Excel".</summary>
        internal void Save(Worksheet sheet)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DravoVia Excel");
            System.IO.Directory.CreateDirectory(folder);
            Csv.Write(System.IO.Path.Combine(folder, Name + " - " + sheet.Name + ".csv"), sheet);
        }
    }

    public class Sheets
    {
        private readonly Workbook _book;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        private int _sheetCount;

        internal Sheets(Workbook book)
        {
            _book = book;
        }

        public int Count => List.Count;

        /// <summary>The sheet at a 1-based index.</summary>
        public dynamic this[object Index] => List[System.Convert.ToInt32(Index) - 1];

        /// <summary>
        /// Adds a sheet before or after the given one (before the active sheet when neither is given); it becomes
        /// the active sheet.
        /// </summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet sheet = new Worksheet(_book, "Sheet" + (++_sheetCount));
            List.Insert(Position(Before, After), sheet);
            sheet.Activate();
            return sheet;
        }

        internal void Move(Worksheet sheet, object before, object after)
        {
            List.Remove(sheet);
            List.Insert(Position(before, after), sheet);
        }

        private int Position(object before, object after)
        {
            if (before is Worksheet b) return List.IndexOf(b);
            if (after is Worksheet a) return List.IndexOf(a) + 1;
            int active = _book.ActiveWorksheet == null ? -1 : List.IndexOf(_book.ActiveWorksheet);
            return active < 0 ? List.Count : active;
        }
    }
}
