/*
 * Wraps one table annotation as an XcTable kept in step with a DataView for editing. The
 * constructor starts with a one-row, one-cell table. Setting DataView subscribes to its table's
 * column changes and rebuilds Table from the view, so edits in the view flow back into Table.
 * Setting TableName rebuilds the view from Table.
 */
using System.Data;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using DravoVia.UI;

namespace DravoVia.Settings
{
    public class TableAnnotationSetting : ViewModelBase
    {
        public TableAnnotationSetting()
        {
            XcTable newTable = new XcTable("Table.Name.Default.Name");
            XcRow row1 = new XcRow();
            row1.Cells.Add(new XcCell("Table.Column.Name.Default.Value1", 
                eTableColumnType.Text.ToString(), "Table.Column.Name.Align.Default.Value1"));
            newTable.Rows.Add(row1);
            // Going through the DataView setter also fills the table field, so TableName and
            // ToString work from here on.
            DataView = new DataView(GeomUtils.GetCreateDataTable(newTable));
        }

        private XcTable table;
        public string TableName
        {
            get => table.TableName;
            set
            {
                table.TableName = value;
                // The new view is built from the renamed table, and its setter then derives Table
                // again.
                DataView = new DataView(GeomUtils.GetCreateDataTable(table));
            }
        }
        public XcTable Table 
        {
            get => table;
            set
            { 
                table = value;
                FirePropertyChanged(nameof(Table));
                FirePropertyChanged(nameof(DataView));
            }
        }
        private DataView dataView;
        [System.Xml.Serialization.XmlIgnore]
        public DataView DataView
        {
            get => dataView;
            set
            {
                dataView = value;
                // Removing the handler before adding it keeps a single subscription when the same
                // DataTable is assigned again.
                dataView.Table.ColumnChanged -= TableColumnChanged;
                dataView.Table.ColumnChanged += TableColumnChanged;
                Table = GeomUtils.GetTableFromView(dataView);
                FirePropertyChanged(nameof(DataView));
                FirePropertyChanged(nameof(ToString));
            }
        }

        private void TableColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Every column change re-derives Table from the view, which raises change
            // notifications for Table and DataView.
            Table = GeomUtils.GetTableFromView(DataView);
        }

        public override string ToString()
        {
            return TableName;
        }
    }
}
