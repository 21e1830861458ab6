/*
 * Shows a ConnectionTool's table in a grid, keeps the tool's SelectedItem in step with the grid
 * selection, and can copy the table into a new Excel workbook. The export runs on a worker thread
 * while the tool's Progress, Loaded and ProgressString fields report status. Headers are read from
 * the grid and cell values from the tool's DataTable. Closing clears the owner and marks the tool
 * inactive.
 */
using Fluent;

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for ConnectionWindow.xaml
    /// </summary>
    public partial class ConnectionWindow : Window
    {
        ConnectionTool _tool;
        ConnectionManager _connectionManager;
        public ConnectionWindow(ConnectionTool tool, ConnectionManager manager)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = tool;
            _tool = tool;
            _connectionManager = manager;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.Owner = null;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            _tool.IsActive = false;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private async void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            // Export starts only when the manager holds at least one connection; otherwise the
            // status fields are left alone.
            if (this._connectionManager.ConnectionsByNumber.Count > 0)
            {
                _tool.Progress = 0;
                _tool.Loaded = false;
                _tool.ProgressString = "Loading connection table...";
                // Because of ConfigureAwait(false), the following Loaded = true may run off the UI
                // thread.
                await Task.Run(() => { OpenInExcel(); }).ConfigureAwait(false);
                _tool.Loaded = true;
            }


        }

        private void OpenInExcel()
        {

            if (_tool._dataTable == null)
                return;
            // Create a new Excel instance
            Excel.Application? excelApp = Activator.CreateInstance(
                        Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))) as Excel.Application;

            excelApp.Visible = false;

            // Create a new workbook and add a worksheet in front of the first one
            var workbooks = excelApp.Workbooks.Add();
            Excel.Sheets worksheets = workbooks.Sheets;
            Excel.Worksheet worksheet = (Excel.Worksheet)worksheets.Add(worksheets[1], Type.Missing, Type.Missing, Type.Missing);

            // Excel cells are 1-based, so grid column i-1 supplies header cell i; with three
            // columns the headers fill A1 to C1. Each write goes through the dispatcher because
            // the grid belongs to the UI thread.
            for (int i = 1; i < dataGrid.Columns.Count + 1; i++)
            {
                Dispatcher.Invoke(new Action(delegate { worksheet.Cells[1, i] = dataGrid.Columns[i - 1].Header; }), System.Windows.Threading.DispatcherPriority.ContextIdle);

            }
            for (int rowIndex = 0; rowIndex < dataGrid.Items.Count; rowIndex++)
            {
                for (int columnIndex = 0; columnIndex < dataGrid.Columns.Count; columnIndex++)
                {
                    // Data rows start at Excel row 2. Loop bounds come from the grid but values
                    // come from the DataTable, so grid item 0, column 0 lands in A2.
                    worksheet.Cells[rowIndex + 2, columnIndex + 1] = _tool._dataTable.Rows[rowIndex].ItemArray[columnIndex];
                }
            }
            excelApp.Visible = true;
        }

        private void DropDownButton_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the drop-down makes the tool rebuild its table.
            _tool.UpdateTable();
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dataGrid.SelectedItem is DataRowView drv)
            {
                // The row's first column is taken as the connection number and compared as a
                // string. If nothing matches, SelectedItem becomes null.
                if (drv.Row.ItemArray.Any())
                    _tool.SelectedItem = this._connectionManager.ConnectionsByNumber.Values.FirstOrDefault(c => c.ConnectionNumber == drv.Row.ItemArray[0].ToString());
            }
        }
    }
}
