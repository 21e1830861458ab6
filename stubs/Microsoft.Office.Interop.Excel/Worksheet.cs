// Stand-in for Excel driven through Office Interop: a worksheet holding its cell values in memory, and ranges of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Workbook _book;
        private readonly Dictionary<(int Row, int Column), object> _cells = new Dictionary<(int Row, int Column), object>();

        internal Worksheet(Workbook book, string name)
        {
            _book = book;
            Name = name;
            Range = new WorksheetRanges(this);
        }

        public string Name { internal get; set; }

        /// <summary>All cells of the sheet: Cells[row, column] is one cell (1-based).</summary>
        public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells);

        public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns);

        /// <summary>Range[cell1, cell2]: the block that spans two cells.</summary>
        public WorksheetRanges Range { get; }

        /// <summary>The block from the first to the last used row and column.</summary>
        public Range UsedRange
        {
            get
            {
                if (_cells.Count == 0) return new Range(this, 1, 1, 1, 1, RangeKind.Cells);
                return new Range(this, _cells.Keys.Min(k => k.Row), _cells.Keys.Min(k => k.Column),
                    _cells.Keys.Max(k => k.Row), _cells.Keys.Max(k => k.Column), RangeKind.Cells);
            }
        }

        public void Activate()
        {
            _book.ActiveWorksheet = this;
            _book.Application.ActiveWorkbook = _book;
        }

        public void Select() => Activate();

        public void Move(object Before, object After) => _book.Sheets.Move(this, Before, After);

        /// <summary>Sets a cell; a leading apostrophe marks text and is not part of the value.</summary>
        internal void SetValue(int row, int column, object value)
        {
            if (value is string text && text.StartsWith("'", StringComparison.Ordinal))
                value = text.Substring(1);
            if (value == null || value is string s && s.Length == 0)
                _cells.Remove((row, column));
            else
                _cells[(row, column)] = value;
            if (_book.Application.Visible)
                _book.Save(this);
        }

        internal IEnumerable<KeyValuePair<(int Row, int Column), object>> UsedCells => _cells;
    }

    /// <summary>The Range[cell1, cell2] accessor of a worksheet.</summary>
    public class WorksheetRanges
    {
        private readonly Worksheet _sheet;

        internal WorksheetRanges(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range first = (Range)Cell1, second = (Range)Cell2;
                return new Range(_sheet, Math.Min(first.Row1, second.Row1), Math.Min(first.Column1, second.Column1),
                    Math.Max(first.Row2, second.Row2), Math.Max(first.Column2, second.Column2), RangeKind.Cells);
            }
        }
    }

    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    /// <summary>A block of cells; counted by cells, rows or columns as it was asked for.</summary>
    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly RangeKind _kind;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2, RangeKind kind)
        {
            _sheet = sheet;
            Row1 = row1;
            Column1 = column1;
            Row2 = row2;
            Column2 = column2;
            _kind = kind;
        }

        internal int Row1 { get; }
        internal int Column1 { get; }
        internal int Row2 { get; }
        internal int Column2 { get; }

        /// <summary>The cell at a 1-based row and column inside this range; setting it sets the cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1, column = Column1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_sheet, row, column, row, column, RangeKind.Cells);
            }
            set => _sheet.SetValue(Row1 + Convert.ToInt32(RowIndex) - 1, Column1 + Convert.ToInt32(ColumnIndex) - 1, value);
        }

        public int Count
        {
            get
            {
                switch (_kind)
                {
                    case RangeKind.Rows: return Row2 - Row1 + 1;
                    case RangeKind.Columns: return Column2 - Column1 + 1;
                    default: return (Row2 - Row1 + 1) * (Column2 - Column1 + 1);
                }
            }
        }

        public Range Rows => new Range(_sheet, Row1, Column1, Row2, Column2, RangeKind.Rows);

        public Range Columns => new Range(_sheet, Row1, Column1, Row2, Column2, RangeKind.Columns);

        public Range EntireRow => new Range(_sheet, Row1, 1, Row2, Worksheet.MaxColumns, RangeKind.Rows);

        /// <summary>A 1-based [row, column] array of the values of the block.</summary>
        public dynamic Value2
        {
            get
            {
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Column2 - Column1 + 1 }, new[] { 1, 1 });
                foreach (var cell in _sheet.UsedCells)
                {
                    if (cell.Key.Row >= Row1 && cell.Key.Row <= Row2 && cell.Key.Column >= Column1 && cell.Key.Column <= Column2)
                        values[cell.Key.Row - Row1 + 1, cell.Key.Column - Column1 + 1] = cell.Value;
                }
                return values;
            }
        }

        // Formatting is taken and not kept.
        public Font Font { get; } = new Font();

        public Interior Interior { get; } = new Interior();

        public object HorizontalAlignment { set { } }

        public object ColumnWidth { set { } }

        public void AutoFit() { }
    }

    public class Font
    {
        public object Bold { set { } }
    }

    public class Interior
    {
        public object Color { set { } }
    }
}
