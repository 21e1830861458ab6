using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.IdentityModel.Tokens;
namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for MarkExportWindow.xaml
    /// </summary>
    public partial class MarkExportWindow : Window
    {
        private ExportMarkNumbersTool _tool;
        public MarkExportWindow(ExportMarkNumbersTool tool)
        {
            this.InitializeComponent();
            this.DataContext = tool;
            _tool = tool;
            GraphicsOptionsManager.ApplyTheme(this);
            // Set the FilterGridControl to the correct grid
            Filter.GridControl = ExportGrid;
        }

        public int TotalMarks
        {
            get 
            { 
                return _tool.DataView.Count;
            }
        }

        public int SelectedMarks
        {
            get
            {
                return ExportGrid.SelectedCells.Count;
            }
        }

        public void SetWindowSize()
        {
            this.Width = ExportGrid.Width;
            this.Height = this.Width * 0.75;
        }

        public List<string> GetMarksSelected()
        {
            List<string> Marks = new List<string>();
            // Get the selected cells
            foreach (DataGridCellInfo selectedCell in ExportGrid.SelectedCells)
            {
                DataGridColumn column = selectedCell.Column;
                if (column == null)
                    continue;
                // ignore cells of any other column
                if (column.Header.ToString() != ale.jnh("", 57780))
                {
                    continue;   
                }
                // Get the row from the selected cell
                if (!(selectedCell.Item is DataRowView rowView))
                    continue;
                // Get the value from the selected cell
                int columnIndex = column.DisplayIndex;
                // Get the value from the selected row and column index
                string value = rowView[columnIndex].ToString();
                Marks.Add(value);
            }

            return Marks;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // dialog result will return false
            this.DialogResult = false;
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            // dialog result will return true
            this.DialogResult = true;
        }

        /// <summary>
        /// I need to use the SelectedCellsChanged event because the
        /// SelectionChanged event only tracks the selected rows not the cells
        /// If theer are no cells selected then the Export button should be
        /// disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // clear the selected rows
            _tool.SelectedRows.Clear();
            // Get the selected cells
            foreach (DataGridCellInfo selectedCell in ExportGrid.SelectedCells)
            {
                // Get the row from the selected cell
                if (!(selectedCell.Item is DataRowView rowView))
                    continue;
                // Get the value from the selected cell
                if (!_tool.SelectedRows.Contains(rowView))
                {
                    _tool.SelectedRows.Add(rowView);
                }
            }

            if (_tool.SelectedRows.Count == 0)
            {
                Export.IsEnabled = false;
            }
            else
            {
                Export.IsEnabled = true;
            }
        }

        private void DataGridCell_Loaded(object sender, RoutedEventArgs e)
        {
            // Get the DataGridCell
            DataGridCell cell = sender as DataGridCell;
            if (cell == null)
                return;
            // Get the content of the cell
            FrameworkElement content = cell.Content as FrameworkElement;
            if (content == null)
                return;
            HighlightDifference(cell, content);
        }

        private void HighlightDifference(DataGridCell cell, FrameworkElement content)
        {
            // get the current column
            String ColumnName = cell.Column.Header.ToString();
            // get the value of the column
            string? cellValue = null;
            if (content == null)
                return;
            if (content is TextBlock textBlock)
            {
                cellValue = textBlock.Text;
            }
            else
            {
                return;
            }
            // Get the row data from the cell
            DataRowView rowView = cell.DataContext as DataRowView;
            // Check if the row data is null
            if (rowView == null)
                return;
            // Get the current row
            DataRow currentRow = rowView.Row;
            // Check if the current row is null
            if (currentRow == null)
                return;
            // set the default highlight color
            var highlightColor = Colors.Khaki;
            string columnToCompareTo = null;
            // Select the correct column to compare to,
            // other columns have nothing to compare to
            if (ColumnName == ale.jnh("", 61812))
                columnToCompareTo = ale.jnh("", 60441);
            else if (ColumnName == ale.jnh("", 60441))
                columnToCompareTo = ale.jnh("", 57372);
            else if (ColumnName == ale.jnh("", 59593))
                columnToCompareTo = ale.jnh("", 60338);
            else if (ColumnName == ale.jnh("", 60338))
                columnToCompareTo = ale.jnh("", 59593);
            else if (ColumnName == ale.jnh("", 60100))
                columnToCompareTo = ale.jnh("", 59399);
            else if (ColumnName == ale.jnh("", 59399))
                columnToCompareTo = ale.jnh("", 60100);
            else if (ColumnName == ale.jnh("", 59122))
                columnToCompareTo = ale.jnh("", 60493);
            else if (ColumnName == ale.jnh("", 60493))
                columnToCompareTo = ale.jnh("", 59122);
            else if (ColumnName == ale.jnh("", 61947))
                columnToCompareTo = ale.jnh("", 57986);
            else if (ColumnName == ale.jnh("", 57986))
                columnToCompareTo = ale.jnh("", 61947);
            // Check if the value in the compare column is empty
            // if it is then set bool to true;
            bool compareColumnEmpty = false;
            // If the header of the column contains the marker text
            // and the cell is empty then do not highlight
            if (ColumnName.Contains(ale.jnh("", 59704)) && cellValue.IsNullOrEmpty())
            {
                compareColumnEmpty = true;
            }
            if (!columnToCompareTo.IsNullOrEmpty() &&
                columnToCompareTo.Contains(ale.jnh("", 59704)))
            {
                var compareValue = currentRow[columnToCompareTo];
                if (compareValue.ToString().IsNullOrEmpty())
                {
                    compareColumnEmpty = true;
                }
            }
            // Check that the comlumn to compare value is not null or empty
            // if it is then skip the comparison
            // In addition check that the cell is not empty
            // If the cell is empty then do not highlight it
            if (!columnToCompareTo.IsNullOrEmpty() && !compareColumnEmpty)
            {
                if (!cellValue.Equals(currentRow[columnToCompareTo].ToString()))
                {
                    cell.Background = new SolidColorBrush(highlightColor);
                    cell.Foreground = new SolidColorBrush(Colors.Black);
                }
                else
                {
                    // Clear the highlight when values are equal
                    cell.ClearValue(DataGridCell.BackgroundProperty);
                }
            }
            else
            {
                // Clear the highlight when there is nothing to compare
                cell.ClearValue(DataGridCell.BackgroundProperty);
            }
        }

        private void SelectAllCells(object sender, RoutedEventArgs e)
        {
            ExportGrid.SelectAllCells();
            ExportGrid.Focus();
        }
    }
}
