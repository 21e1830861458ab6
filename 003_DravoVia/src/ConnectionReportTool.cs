/*
 * Builds tables of plate-connection counts and labor minutes from the active document, shows them
 * in a window and can export them to an Excel workbook. UpdateConnectionTable picks one of three
 * builders by matching MySelectedView against the enum names. Each builder fills a fresh table and
 * assigns it through DataTable, which raises the change notification. The zone and selection
 * builders first count connections per zone column, then SetDataZero replaces blanks with 0, then
 * GetLaborMins turns counts into minutes. Export drives the same builders by setting
 * MySelectedView before writing each sheet.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using DravoVia.Core;
using DravoVia.Settings;
using DataTable = System.Data.DataTable;

namespace DravoVia;
public class ConnectionReportTool : ToolBase
{
    #region variables
    /// <summary>
    /// The member names double as view strings: ConnectionTypes lists them and
    /// UpdateConnectionTable compares MySelectedView against each name's ToString, so renaming a
    /// member changes the text that selects a grid.
    /// </summary>
    enum eConnectionType
    {
        AllItems,
        ByZones,
        RemainingFromSelection
    }
    private int _selectedReport;
    /// <summary>
    /// Only CreateDefaultGrid resets and accumulates this, so TotalTime reflects the most recent
    /// AllItems build, not the zone or selection grids.
    /// </summary>
    private int _totalTime = 0;
    private string _timeShow;
    private Command _exportCommand;
    /// <summary>
    /// Static, so every instance of the tool reads and replaces the same table; only assignments
    /// through the DataTable property raise the change notification.
    /// </summary>
    public static System.Data.DataTable _dataTable = new System.Data.DataTable();
    public System.Data.DataTable DataTable
    {
        get { return _dataTable; }
        set
        {
            _dataTable = value;
            FirePropertyChanged(VariableNames.DataTable);
        }
    }
    public int SelectedReport
    {
        get { return _selectedReport; }
        set { _selectedReport = value; FirePropertyChanged(VariableNames.SelectedReport); }
    }

    public int TotalTime
    {
        get { return _totalTime; }
    }

    public string TimeShow
    {
        get { return _timeShow; }
    }

    System.Windows.Controls.ComboBox _comboBoxStuff = new System.Windows.Controls.ComboBox();

    public System.Windows.Controls.ComboBox ComboBoxStuff
    {
        get { return _comboBoxStuff; }
    }

    /// <summary>
    /// Enum.GetNames returns the names in ascending value order, here AllItems, ByZones,
    /// RemainingFromSelection.
    /// </summary>
    public string[] ConnectionTypes
    {
        get
        {
            return Enum.GetNames(typeof(eConnectionType));
        }
    }
    /// <summary>
    /// Starts as AllItems, so the first UpdateConnectionTable call builds the default grid.
    /// </summary>
    private string _selectedView = eConnectionType.AllItems.ToString();
    public string MySelectedView
    {
        get { return _selectedView; }
        // Every assignment rebuilds the table at once, even when the value is unchanged; a string
        // matching no enum name leaves the current table as it is.
        set { _selectedView = value; UpdateConnectionTable(); }
    }
    public Command ExportCommand
    {
        get { return _exportCommand; }
        set { _exportCommand = value; }
    }
    #endregion
    public ConnectionReportTool(MainWindowViewModel mainVM) :
        base(
            mainVM,
            eLicenseTypes.Standard,
            eDocType.Nest,
            eTreeStyle.NoSettings,
            VariableNames.ConnectionTool,
             eCommandLocation.QATDropDown,
            eCyteRelRequirements.NA)
    {
        ExportCommand = Command.CreateNew(Export, VariableNames.ExportConnectionReport);
    }
    #region overrides
    /// <summary>
    /// Creates and themes the window, then builds the table for the current view before resetting
    /// SelectedReport to 0.
    /// </summary>
    protected override void OnStart()
    {
        Window = new ConnectionReportWindow(this);
        GraphicsOptionsManager.ApplyTheme(Window);
        UpdateConnectionTable();
        SelectedReport = 0;
    }

    protected override void OnClose()
    {
    }
    #endregion
    #region helper functions
    public int count = 1;
    /// <summary>
    /// Dispatches on the string value of MySelectedView; if nothing matches, no builder runs and
    /// DataTable is left unchanged.
    /// </summary>
    public void UpdateConnectionTable()
    {
        if (MySelectedView == eConnectionType.AllItems.ToString())
        {
            CreateDefaultGrid();
        }
        else if (MySelectedView == eConnectionType.ByZones.ToString())
        {
            CreateZoneGrid();
        }
        else if (MySelectedView == eConnectionType.RemainingFromSelection.ToString())
        {
            SelectionViewGrid();
        }
    }
    /// <summary>
    /// Produces one row per connection that has a matching settings entry, with its count and count
    /// times that entry's minutes, and accumulates the grand total in _totalTime.
    /// </summary>
    public void CreateDefaultGrid()
    {
        System.Data.DataTable tempTable = new System.Data.DataTable();
        _totalTime = 0;
        tempTable.Columns.Add(new System.Data.DataColumn($"Connection Number"));
        tempTable.Columns.Add(new System.Data.DataColumn($"Total Count"));
        tempTable.Columns.Add(new System.Data.DataColumn($"Labor Mins"));
        foreach (XcPlateConnection xcConnection in _mainVM.ConnectionManager.ConnectionsByNumber.Values)
        {
            // Every settings entry whose Id equals the connection number adds its own row and its
            // own minutes, so duplicate Ids produce duplicate rows. A connection with no matching
            // entry adds no row and no time.
            foreach (EBOMSettingsConnection ebomConnection in _mainVM.Settings.EBOMSettings.Connections)
            {
                if (ebomConnection.Id == xcConnection.ConnectionNumber)
                {
                    // Example: ConnectionCount 4 with Minutes 15 adds 60 to the total and writes
                    // 60 in the Labor Mins cell.
                    _totalTime += xcConnection.ConnectionCount * ebomConnection.Minutes;
                    tempTable.Columns[0].Table.Rows.Add(
                    new object[]{
                        xcConnection.ConnectionNumber,
                        xcConnection.ConnectionCount,
                        xcConnection.ConnectionCount*ebomConnection.Minutes
                    });
                }
            }
        }
        DataTable = tempTable;
        // TimeShow is updated only here, as the TotalMinutes prefix followed by the total, for
        // example the prefix plus "60".
        _timeShow = VariableNames.TotalMinutes + TotalTime.ToString();
    }

    /// <summary>
    /// Adds one column per tree item whose image is the zone image and one row per connection
    /// number, and counts into that zone's column. Once the loop ends, the counts are converted to
    /// labor minutes.
    /// </summary>
    public void CreateZoneGrid()
    {
        System.Data.DataTable tempTable = new System.Data.DataTable();
        List<XcEntity> flattenedList = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
        List<XcEntity> assemblyList = new List<XcEntity>();
        // Column 0 holds the connection id. Because a column is added each time a zone is appended
        // to assemblyList, the newest zone's column index always equals assemblyList.Count.
        tempTable.Columns.Add(); tempTable.Columns[0].ColumnName = VariableNames.ConnectionID;
        foreach (XcEntity xcEntity in flattenedList)
        {
            if (xcEntity.ImgSource == ImageSources.ZoneImage)
            {
                assemblyList.Add(xcEntity);
                tempTable.Columns.Add();

                // The parent and zone tree names are joined with no separator, trimmed, and then
                // "Weld_" is removed; for example "P" and "Weld_A" give "PA". Renaming a column to
                // a name the table already has throws DuplicateNameException.
                string ColumnName = $"{xcEntity.Parent.TreeName}{xcEntity.TreeName}";
                ColumnName = ColumnName.Trim();
                if(ColumnName.Contains("Weld_"))
                {
                    ColumnName = ColumnName.Replace("Weld_", "");
                    tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;

                }
                else
                {
                    tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;
                }
             
                foreach (XcPlateConnection xcConnection in _mainVM.ConnectionManager.ConnectionsByNumber.Values)
                {
                    // Rows are keyed by the connection number as a string, so the lookup and the
                    // stored id must use the same text form.
                    DataRow row = GetConnRow(xcConnection.ConnectionNumber.ToString(), tempTable);
                    foreach (EBOMSettingsConnection ebomConnection in _mainVM.Settings.EBOMSettings.Connections)
                    {
                        if (ebomConnection.Id == xcConnection.ConnectionNumber)
                        {
                            // A new row starts this zone's cell at 1; the row's other zone cells
                            // stay empty until SetDataZero fills them.
                            if (row == null)
                            {
                                row = tempTable.NewRow();
                                row[VariableNames.ConnectionID] = xcConnection.ConnectionNumber.ToString();
                                row[ColumnName] = 1;
                                tempTable.Rows.Add(row);
                            }
                            else
                            {
                                // An empty cell means this zone has not yet been counted for this
                                // row, so it starts at 1; otherwise the stored number is parsed
                                // and incremented.
                                var temp = row[ColumnName].ToString();
                                int convertTemp = 0;
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    convertTemp = int.Parse(temp);
                                    convertTemp += 1;
                                    row[ColumnName] = convertTemp;
                                }
                                else
                                {
                                    row[ColumnName] = 1;
                                }

                            }

                        }
                    }
                }
            }
            // Runs after every flattened item, zone or not, so blank cells in rows created so far
            // become 0 before the next pass.
            SetDataZero(tempTable);
        }
        // Must follow SetDataZero: GetLaborMins parses every count cell with int.Parse, which
        // throws on an empty string.
        GetLaborMins(tempTable);
        DataTable = tempTable;
    }
    /// <summary>
    /// Counts SJ-named children of the plates that follow the selected entity in its zone, and of
    /// the zones that follow that zone. If the selection cannot be placed under a zone, it falls
    /// back to the full zone grid.
    /// </summary>
    public void SelectionViewGrid()
    {
        System.Data.DataTable tempTable = new System.Data.DataTable();
        List<XcEntity> assemblyList = new List<XcEntity>();
        tempTable.Columns.Add(); tempTable.Columns[0].ColumnName = VariableNames.ConnectionID;

        XcEntity selectedEntity = _mainVM.ActiveDoc.SelectedEntity;
        // The selection must exist, be a concrete entity and have a parent; otherwise the full
        // zone grid is built instead.
        if (!(selectedEntity != null && selectedEntity.IsConcreteEntity() && selectedEntity.Parent != null))
        {
            CreateZoneGrid();
            return;
        }
        // Climbs the ancestors until it reaches a concrete entity whose parent is a zone. Any
        // ancestor that is not concrete or has no parent ends the climb with the zone-grid
        // fallback.
        while (!(selectedEntity.IsConcreteEntity() && selectedEntity.Parent != null && selectedEntity.Parent.ImgSource == ImageSources.ZoneImage))
        {
            selectedEntity = selectedEntity.Parent;
            if (!(selectedEntity.IsConcreteEntity() && selectedEntity.Parent != null))
            {
                CreateZoneGrid();
                return;
            }
        }
        List<XcEntity> tempFlattenedList = new List<XcEntity>();
        // The clone stands in for the zone, keeping the zone's Guid and parent but collecting only
        // the children after the selected entity. The real child objects are added, not copies.
        var tempzone = selectedEntity.Parent.Clone(_mainVM.ActiveDoc);
        tempzone.Guid = selectedEntity.Parent.Guid;
        tempzone.Parent = selectedEntity.Parent.Parent;

        // Example: if the zone's children are A, B and C and the selection resolves to A, the
        // clone receives B and C.
        for (int i = (selectedEntity.Parent.Children.IndexOf(selectedEntity) + 1); i < selectedEntity.Parent.Children.Count; i++)
        {
            tempzone.Children.Add(selectedEntity.Parent.Children[i]);
        }

        tempFlattenedList.Add(tempzone);
        // Appends the zones that follow the selected entity's zone under the same grandparent; for
        // siblings Z1, Z, Z3 with the selection in Z, the list becomes the clone of Z followed by
        // Z3.
        for (int i = (selectedEntity.Parent.Parent.Children.IndexOf(selectedEntity.Parent) + 1);
            i < selectedEntity.Parent.Parent.Children.Count;
            i++)
        {
            tempFlattenedList.Add(selectedEntity.Parent.Parent.Children[i]);
        }

        foreach (XcEntity xcEntity in tempFlattenedList)
        {
            // The test is on the selected entity's parent, which the climb above left as a zone,
            // so each item in the list gets a column.
            if (selectedEntity.Parent.ImgSource == ImageSources.ZoneImage)
            {
                assemblyList.Add(xcEntity);
                tempTable.Columns.Add();

                // Here the names are joined with a hyphen, so "P" and "Weld_A" give "P-A".
                string ColumnName = $"{xcEntity.Parent.TreeName}-{xcEntity.TreeName}";
                if (ColumnName.Contains("Weld_"))
                {
                    ColumnName = ColumnName.Replace("Weld_", "");
                    tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;

                }
                else
                {
                    tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;
                }
                tempTable.Columns[assemblyList.Count].ColumnName = ColumnName ?? "";

                List<XcEntity> plateList = xcEntity.GetAllChildren();
                foreach (XcEntity plateEntity in plateList)
                {
                    // Only concrete entities that are not dual-deck contribute; their descendants
                    // whose tree name ends with the SJ class code each count once.
                    if (plateEntity.IsConcreteEntity() && !plateEntity.IsDualDeck())
                    {
                        foreach (XcEntity child in plateEntity.GetAllChildren())
                        {
                            if (child.TreeName.EndsWith(ClassCodeNames.SJ))
                            {
                                child.IsTreeNameReadOnly = false;
                                // The id is the text after the first '{' with the SJ code removed.
                                // If there is no '{', IndexOf returns -1, Substring(0) keeps the
                                // whole name, and only the code is stripped.
                                string valueInBrackets = child.TreeName.Substring(child.TreeName.IndexOf('{') + 1);
                                valueInBrackets = valueInBrackets.Replace(ClassCodeNames.SJ, "");
                                DataRow row = GetConnRow(valueInBrackets, tempTable);
                                if (row == null)
                                {
                                    row = tempTable.NewRow();
                                    row[VariableNames.ConnectionID] = valueInBrackets;
                                    row[ColumnName] = 1;
                                    tempTable.Rows.Add(row);
                                }
                                else
                                {
                                    var temp = row[ColumnName].ToString();
                                    int convertTemp = 1;
                                    if (!string.IsNullOrEmpty(temp))
                                    {
                                        convertTemp = int.Parse(temp);
                                        convertTemp += 1;
                                        row[ColumnName] = convertTemp;
                                    }
                                    else
                                    {
                                        row[ColumnName] = 1;
                                    }
                                }
                            }
                        }
                    }
                }



            }

        }
        // Fills blanks once for the whole table, then converts the counts to minutes, in the same
        // order the zone grid uses.
        SetDataZero(tempTable);
        GetLaborMins(tempTable);
        DataTable = tempTable;
    }
    /// <summary>
    /// Linear scan that returns the first row whose id text equals conn, or null when none does.
    /// Callers use null to decide whether to create a row.
    /// </summary>
    public static DataRow GetConnRow(string conn, System.Data.DataTable dt)
    {
        foreach (DataRow row in dt.Rows)
        {
            if (row[VariableNames.ConnectionID].ToString() == conn)
            {
                return row;
            }
        }
        return null;
    }
    /// <summary>
    /// DBNull.Value.ToString() returns an empty string, so cells that were never assigned become 0.
    /// Every column is checked, including the id column.
    /// </summary>
    public static void SetDataZero(System.Data.DataTable dt)
    {
        foreach (DataRow data in dt.Rows)
        {
            foreach (DataColumn col in dt.Columns)
            {
                if (string.IsNullOrEmpty(data[col].ToString()))
                {
                    data[col] = 0;
                }
            }
        }
    }
    /// <summary>
    /// Overwrites each count cell in place with count times that connection's minutes; the id
    /// column is left as it is. Example: a cell holding 3 with 10 minutes per connection becomes
    /// 30.
    /// </summary>
    public void GetLaborMins(System.Data.DataTable dt)
    {
        foreach (DataRow data in dt.Rows)
        {
            string connNumber = data[VariableNames.ConnectionID].ToString();
            int laborMinConnection = GetLaborConnection(connNumber);
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName == VariableNames.ConnectionID) continue; //skip the first column, it holds the connection ID
                string convertInput = data[col].ToString();

                // With no usable minutes, every count cell in the row becomes "NA" instead of a
                // number.
                if (laborMinConnection < 0)
                {
                    data[col] = "NA";
                    continue;
                }
                int convertInputToInt = int.Parse(convertInput);
                data[col] = SumOfLabor(laborMinConnection, convertInputToInt);
            }
        }
    }
    public static int SumOfLabor(int minutes, int zoneCount)
    {
        return minutes * zoneCount;
    }
    /// <summary>
    /// Returns the minutes of the first settings entry with this Id and a positive Minutes value;
    /// entries with zero or negative minutes are passed over. -1 means no usable entry.
    /// </summary>
    public int GetLaborConnection(string connectionNumber)
    {
        foreach (EBOMSettingsConnection ebomConnection in _mainVM.Settings.EBOMSettings.Connections)
        {
            if (ebomConnection.Id == connectionNumber)
            {
                if (ebomConnection.Minutes > 0) return ebomConnection.Minutes;
            }
        }
        return -1;
    }
    /// <summary>
    /// Only a tree change is handled, and only while the tool is active with the
    /// RemainingFromSelection view, since that grid depends on the tree. The other views are not
    /// rebuilt here.
    /// </summary>
    protected override void OnActiveDocPropertyChanged(string propertyName)
    {
        if (propertyName == "ActiveTree")
        {
            if (IsActive)
            {
                if (_selectedView == eConnectionType.RemainingFromSelection.ToString())
                {
                    SelectionViewGrid();
                }
            }
            return;
        }
    }
    #endregion
    #region excel export
    /// <summary>
    /// Opens a new Excel instance and writes two sheets. Each sheet first selects its view, and the
    /// MySelectedView setter rebuilds DataTable, so each sheet is written from a table built for
    /// it.
    /// </summary>
    private void Export()
    {
        try
        {
            Application excel = new Application();
            excel.Workbooks.Add(Type.Missing);
            Worksheet workSheet = excel.ActiveSheet as Worksheet;
            // Returns before any report or view state has been changed.
            if (workSheet == null) return;
            int oldSelectedReport = SelectedReport;
            SelectedReport = 0;
            workSheet.Name = VariableNames.AllItems;
            MySelectedView = eConnectionType.AllItems.ToString();
            ExportAllItemsSheet(workSheet);
            // Sheets.Add with the current sheet as the After argument places the zone sheet to the
            // right of the first sheet.
            workSheet = excel.Sheets.Add(Type.Missing, workSheet, Type.Missing, Type.Missing);
            SelectedReport = 1;
            workSheet.Name = VariableNames.ByCountryTables;
            MySelectedView = eConnectionType.ByZones.ToString();
            ExportByZonesSheet(workSheet);
            // SelectedReport is restored, but MySelectedView stays ByZones, so the window
            // afterwards shows the zone grid.
            SelectedReport = oldSelectedReport;
            // Excel collections are 1-based, so this activates the first sheet, AllItems.
            excel.ActiveWorkbook.Sheets[1].Activate();
            excel.Visible = true;
        }
        catch (Exception e)
        {
            // Only the inner message text is carried into the new exception, after the
            // CreateExcelExceptionMessage prefix.
            throw new Exception(VariableNames.CreateExcelExceptionMessage + e.Message);
        }

    }
    /// <summary>
    /// Writes only while the view is AllItems. Headers go in row 1, which is bolded as a whole, and
    /// data starts at row 2.
    /// </summary>
    private void ExportAllItemsSheet(Worksheet workSheet)
    {
        if (MySelectedView == eConnectionType.AllItems.ToString())
        {
            int cellColumnIndex = 1;
            int columnIndex = 0;
            List<string> headingStrings = new List<string>();
            foreach (DataColumn col in DataTable.Columns)
            {
                string cName = DataTable.Columns[columnIndex].ColumnName;
                workSheet.Cells[1, cellColumnIndex] = cName;
                headingStrings.Add(cName);
                cellColumnIndex++;
                columnIndex++;
            }
            var headerRow = workSheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range;
            headerRow.EntireRow.Font.Bold = true;
            int cellRowIndex = 2;
            foreach (DataRow row in DataTable.Rows)
            {
                foreach (DataColumn col in DataTable.Columns)
                {
                    // Each known column name is written to a fixed sheet column 1 to 3, whatever
                    // its position in the table; columns with other names are not written.
                    if (col.ColumnName == "Connection Number")
                    {
                        cellColumnIndex = 1;
                        workSheet.Cells[cellRowIndex, cellColumnIndex] = row[col].ToString();
                        cellColumnIndex++;
                    }
                    else if (col.ColumnName == "Total Count")
                    {
                        cellColumnIndex = 2;
                        workSheet.Cells[cellRowIndex, cellColumnIndex] = row[col].ToString();
                        cellColumnIndex++;
                    }
                    else if (col.ColumnName == "Labor Mins")
                    {
                        cellColumnIndex = 3;
                        workSheet.Cells[cellRowIndex, cellColumnIndex] = row[col].ToString();
                        cellColumnIndex++;
                    }
                }
                cellRowIndex++;
            }
            workSheet.UsedRange.Columns.AutoFit();
        }
    }
    /// <summary>
    /// Writes only while the view is ByZones; the sheet is filled from DataTable, the grid the view
    /// setter built, with headers in row 1 and data from row 2.
    /// </summary>
    private void ExportByZonesSheet(Worksheet workSheet)
    {
        if (MySelectedView == eConnectionType.ByZones.ToString())
        {
            System.Data.DataTable tempTable = new System.Data.DataTable();
            List<XcEntity> flattenedList = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
            List<XcEntity> assemblyList = new List<XcEntity>();
            tempTable.Columns.Add(); tempTable.Columns[0].ColumnName = "Connection ID";
            foreach (XcEntity xcEntity in flattenedList)
            {
                if (xcEntity.ImgSource == ImageSources.ZoneImage)
                {
                    assemblyList.Add(xcEntity);
                    tempTable.Columns.Add();

                    string ColumnName = $"{xcEntity.Parent.TreeName}-{xcEntity.TreeName}";
                    if (ColumnName.Contains("Weld_"))
                    {
                        ColumnName = ColumnName.Replace("Weld_", "");
                        tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;

                    }
                    else
                    {
                        tempTable.Columns[assemblyList.Count].ColumnName = ColumnName;
                    }
                    tempTable.Columns[assemblyList.Count].ColumnName = ColumnName ?? "";

                    List<XcEntity> plateList = xcEntity.GetAllChildren();
                    foreach (XcEntity plateEntity in plateList)
                    {
                        if (plateEntity.IsConcreteEntity() && !plateEntity.IsDualDeck())
                        {
                            foreach (XcEntity child in plateEntity.GetAllChildren())
                            {
                                if (child.TreeName.EndsWith(ClassCodeNames.SJ))
                                {
                                    child.IsTreeNameReadOnly = false;
                                    string valueInBrackets = child.TreeName.Substring(child.TreeName.IndexOf('{') + 1);
                                    valueInBrackets = valueInBrackets.Replace(ClassCodeNames.SJ, "");
                                    DataRow row = GetConnRow(valueInBrackets, tempTable);
                                    if (row == null)
                                    {
                                        row = tempTable.NewRow();
                                        row["Connection ID"] = valueInBrackets;
                                        row[ColumnName] = 1;
                                        tempTable.Rows.Add(row);
                                    }
                                    else
                                    {
                                        var temp = row[ColumnName].ToString();
                                        int convertTemp = 0;
                                        if (!string.IsNullOrEmpty(temp))
                                        {
                                            convertTemp = int.Parse(temp);
                                            convertTemp += 1;
                                            row[ColumnName] = convertTemp;
                                        }
                                        else
                                        {
                                            row[ColumnName] = 1;
                                        }
                                    }

                                }
                            }
                        }
                    }



                }
                SetDataZero(tempTable);
            }

            // Headers follow the table's column order, and Excel cells start at index 1 while
            // DataTable columns start at 0.
            int cellColumnIndex = 1;
            int columnIndex = 0;
            List<string> headingStrings = new List<string>();
            foreach (DataColumn col in DataTable.Columns)
            {
                string cName = DataTable.Columns[columnIndex].ColumnName;
                workSheet.Cells[1, cellColumnIndex] = cName;
                headingStrings.Add(cName);
                cellColumnIndex++;
                columnIndex++;
            }
            var headerRow = workSheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range;
            headerRow.EntireRow.Font.Bold = true;
            int cellRowIndex = 2;
            foreach (DataRow row in DataTable.Rows)
            {
                foreach (DataColumn col in DataTable.Columns)
                {
                    if (col.ColumnName == "Connection ID") //the first cell of each row restarts at the first column
                    {
                        cellColumnIndex = 1;
                        workSheet.Cells[cellRowIndex, cellColumnIndex] = row[col].ToString();
                        cellColumnIndex++;
                        continue;
                    }
                    else
                    {
                        workSheet.Cells[cellRowIndex, cellColumnIndex] = row[col].ToString();
                        cellColumnIndex++;
                    }
                }
                cellRowIndex++;
            }
            workSheet.UsedRange.Columns.AutoFit();
        }
    }
    #endregion
}
