using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A named table of rows (the data a table annotation shows); tells of every change to its name or rows
    /// </summary>
    public class XcTable : INotifyPropertyChanged
    {
        private string tableName;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TableName
        {
            get { return tableName; }
            set
            {
                tableName = value;
                OnPropertyChanged(nameof(TableName));
            }
        }

        public ObservableCollection<XcRow> Rows { get; } = new ObservableCollection<XcRow>();

        public XcTable(string tableName)
        {
            this.tableName = tableName;
            Rows.CollectionChanged += (s, e) => OnPropertyChanged(nameof(Rows));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A row of an XcTable, found by its key
    /// </summary>
    public class XcRow
    {
        public string Key { get; set; }
        public List<XcCell> Cells { get; } = new List<XcCell>();

        public XcRow()
        {
        }

        public XcRow(List<XcCell> cells)
        {
            Cells.AddRange(cells);
        }
    }

    /// <summary>
    /// A cell of an XcRow: the column it is in, that column's type (an eTableColumnType name) and its value
    /// </summary>
    public class XcCell
    {
        public string ColumnName { get; set; }
        public string ColumnType { get; set; }
        public string CellValue { get; set; }

        public XcCell(string columnName, string columnType, string cellValue)
        {
            ColumnName = columnName;
            ColumnType = columnType;
            CellValue = cellValue;
        }
    }
}
