/*
 * Lets the user edit the cells of a table annotation in a DataGrid and add or remove rows and
 * columns. The window binds to a TableAnnotationJig and calls its End method when it closes. Each
 * add or remove changes the DataTable behind the grid's current DataView. The table is then
 * wrapped in a new DataView, which goes to the jig, or straight to the grid when the DataContext
 * is not a jig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for TableAnnotationPropertiesWindow.xaml.
    /// </summary>
    public partial class TableAnnotationPropertiesWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TableAnnotationPropertiesWindow" /> class.
        /// </summary>
        public TableAnnotationPropertiesWindow(TableAnnotationJig tableAnnotationJig)
        {
            // Set before InitializeComponent so that the markup's bindings resolve against the jig
            // as they are created.
            this.DataContext = tableAnnotationJig;
            InitializeComponent();

            this.Closed += TableAnnotationPropertiesWindow_Closed;
        }

        private void TableAnnotationPropertiesWindow_Closed(object? sender, EventArgs e)
        {
            var tableAnnotationJig = this.DataContext as TableAnnotationJig;
            if (tableAnnotationJig != null)
            {
                tableAnnotationJig.End();
            }
        }

        private void Remove_row(object sender, RoutedEventArgs e)
        {
            // Exactly one selected cell is required, and the whole row containing that cell is
            // removed.
            if (DataGrid.SelectedCells.Count != 1)
            {
                MessageBox.Show("Please select a cell in the row you need to remove");
                return;
            }

            DataGridCellInfo cellInfo = DataGrid.SelectedCells[0];

            if (cellInfo.Item is DataRowView row)
            {
                // The row is removed from the table itself, not only from the view, so every view
                // over this table loses it.
                DataTable table = (DataGrid.ItemsSource as DataView)!.Table!;
                table.Rows.Remove(row.Row);
                DataView dataView = new DataView(table);

                var tableAnnotationJig = this.DataContext as TableAnnotationJig;
                if (tableAnnotationJig != null)
                {
                    tableAnnotationJig.DataView = dataView;
                }
                else
                {
                    DataGrid.ItemsSource = dataView;
                }
            }
        }

        private void Add_row(object sender, RoutedEventArgs e)
        {
            DataTable dt = (DataGrid.ItemsSource as DataView)!.Table!;

            var valuesToAdd = new List<object>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Adds one empty string per column, so the new row holds a value in every column.
                valuesToAdd.Add(string.Empty);
            }

            dt.Rows.Add(valuesToAdd.ToArray());
            DataView dataView = new DataView(dt);

            var tableAnnotationJig = this.DataContext as TableAnnotationJig;
            if (tableAnnotationJig != null)
            {
                tableAnnotationJig.DataView = dataView;
            }
            else
            {
                DataGrid.ItemsSource = dataView;
            }
        }

        private void Remove_col(object sender, RoutedEventArgs e)
        {
            if (DataGrid.SelectedCells.Count != 1)
            {
                MessageBox.Show("Please select a cell in the row you need to remove");
                return;
            }

            DataGridCellInfo cellInfo = DataGrid.SelectedCells[0];

            var dataTable = (DataGrid.ItemsSource as DataView)!.Table;
            // The column is looked up by the header text of the selected cell, which assumes each
            // header equals its column name.
            dataTable!.Columns.Remove(cellInfo.Column.Header.ToString()!);

            // rename all columns
            for (int i = 0; i < dataTable!.Columns.Count; i++)
            {
                dataTable.Columns[i].ColumnName = (i + 1).ToString();
            }

            DataView dataView = new DataView(dataTable);

            var tableAnnotationJig = this.DataContext as TableAnnotationJig;
            if (tableAnnotationJig != null)
            {
                tableAnnotationJig.DataView = dataView;
            }
            else
            {
                DataGrid.ItemsSource = dataView;
            }
        }

        private void Add_col(object sender, RoutedEventArgs e)
        {
            DataTable dataTable = (DataGrid.ItemsSource as DataView)!.Table!;
            // Names the new column one past the current count, relying on Remove_col's renumbering
            // to keep the name unique.
            dataTable.Columns.Add(new DataColumn((dataTable.Columns.Count + 1).ToString()));
            DataView dataView = new DataView(dataTable);

            var tableAnnotationJig = this.DataContext as TableAnnotationJig;
            if (tableAnnotationJig != null)
            {
                tableAnnotationJig.DataView = dataView;
            }
            else
            {
                DataGrid.ItemsSource = dataView;
            }
        }
    }
}
