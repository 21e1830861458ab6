/*
 * Shows a BlockoutReportTool's blockouts in a grid and exports them to Excel. The tool is the data
 * context: grid selection is copied into its SelectedBlockouts, closing the drop-down asks it to
 * refresh its table, and closing the window marks it inactive. Export runs on a worker task that
 * fills a hidden Excel instance while advancing the tool's progress, then shows Excel.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Window = System.Windows.Window;

namespace DravoVia;

public partial class BlockoutReportWindow : Window
{
    BlockoutReportTool tool;
    MainWindowViewModel mainVM;

    public BlockoutReportWindow(BlockoutReportTool tool, MainWindowViewModel mainVM)
    {
        InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        DataContext = tool;
        this.tool = tool;
        this.mainVM = mainVM;
    }

    private void Window_Closing(object? sender, CancelEventArgs e)
    {
        Owner = null;
    }

    private void BlockoutReportWindow_Closed(object? sender, EventArgs e)
    {
        tool.IsActive = false;
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private async void OnClickGenerateExcel(object sender, RoutedEventArgs e)
    {
        // With no blockouts the click does nothing, so progress and Loaded keep their values.
        if (tool.BlockoutItems.Count > 0)
        {
            tool.Progress = 0;
            // Loaded stays false while the worker task runs and is set back to true after it
            // completes.
            tool.Loaded = false;
            tool.ProgressString = "Generating Excel...";

            await Task.Run(() =>
            { // Tasks required to allow the progress bar to work.
                BuildTable();
            });

            tool.Loaded = true;
        }
    }

    void BuildTable()
    {
        // Each export starts its own Excel instance, kept hidden until every row has been written.
        Microsoft.Office.Interop.Excel.Application m_excelApp = new Microsoft.Office.Interop.Excel.Application();
        m_excelApp.Visible = false;

        Sheets m_excelSheets = m_excelApp.Workbooks.Add(Type.Missing).Sheets;
        // Passing the first sheet as Before places the new worksheet at the front of the workbook.
        Worksheet m_excelWorksheet = (Worksheet)m_excelSheets.Add(m_excelSheets[1], Type.Missing, Type.Missing, Type.Missing);

        for (int i = 1; i < dataGrid.Columns.Count + 1; i++)
        {
            // Excel cells are 1-based, so Excel column i takes grid column i - 1's header; the
            // grid belongs to the UI thread, hence Dispatcher.Invoke from this worker task.
            Dispatcher.Invoke(() => m_excelWorksheet.Cells[1, i] = dataGrid.Columns[i - 1].Header, DispatcherPriority.ContextIdle);
        }

        ObservableCollection<XcBlockout> itemList = tool.BlockoutItems;

        tool.MaxProgress = itemList.Count;

        for (int i = 0; i < itemList.Count; i++)
        {
            // Row 1 holds the headers, so item 0 goes to row 2 and item 5 to row 7.
            int row = i + 2;

            m_excelWorksheet.Cells[row, 1] = itemList[i].Piece.ToString();
            m_excelWorksheet.Cells[row, 2] = itemList[i].Length;
            m_excelWorksheet.Cells[row, 3] = itemList[i].Width;
            m_excelWorksheet.Cells[row, 4] = itemList[i].Thickness;
            m_excelWorksheet.Cells[row, 5] = itemList[i].Mark;
            m_excelWorksheet.Cells[row, 6] = itemList[i].Code;
            tool.Progress = i;
        }
        m_excelApp.Visible = true;
    }

    private void dataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
    {
        // Both the header and the filters below use the display name rather than the property
        // name, and each match cancels generation of that column.
        var pd = (PropertyDescriptor)e.PropertyDescriptor;
        e.Column.Header = pd.DisplayName;

        // Ignore unwanted columns based on DisplayName
        if (pd.DisplayName == "Piece") e.Cancel = true;
        if (pd.DisplayName == "Compile") e.Cancel = true;
        if (pd.DisplayName == "Mastid") e.Cancel = true;
        if (pd.DisplayName == "Level") e.Cancel = true;
        if (pd.DisplayName == "Mark") e.Cancel = true;
        if (pd.DisplayName == "Code") e.Cancel = true;
        if (pd.DisplayName == "IsCustomText") e.Cancel = true;
        if (pd.DisplayName == "Flush") e.Cancel = true;
        // Contains is a case-sensitive substring test, so a display name such as SourcePath is
        // hidden too.
        if (pd.DisplayName.Contains("Link")) e.Cancel = true;
        if (pd.DisplayName.Contains("Path")) e.Cancel = true;
    }

    private void DropDownButton_DropDownClosed(object sender, EventArgs e)
    {
        tool.UpdateTable();
    }

    private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var rows = dataGrid.SelectedItems;

        // Create an ObservableCollection to hold the selected XcBlockout items
        var selectedBlockouts = new ObservableCollection<XcBlockout>();

        // Rows that are not XcBlockout are skipped, and a new collection is assigned each time so
        // the tool receives a fresh set.
        foreach (var row in rows)
        {
            if (row is XcBlockout blockout)
            {
                selectedBlockouts.Add(blockout);
            }
        }

        // Update the ViewModel with the selected blockouts
        tool.SelectedBlockouts = selectedBlockouts;
    }

    private void dataGrid_AutoGeneratingColumn_1(object sender, DataGridAutoGeneratingColumnEventArgs e)
    {
        var pd = (PropertyDescriptor)e.PropertyDescriptor;
        e.Column.Header = pd.DisplayName;

        // Ignore unwanted columns based on DisplayName
        if (pd.DisplayName == "Id") e.Cancel = true;
    }
}
