/*
 * Builds labor-minute reports for the active document's tree and exports them to Excel. Each
 * report is a DataTable made by matching concrete tree entities against the configured product
 * codes and their minutes. The three reports are a per-mark list with counts and a running total,
 * a single-row table of minutes per zone, and a mark-by-zone matrix. Setting MySelectedView
 * rebuilds DataTable through UpdateTimeTable, and both the window and Export use that to pick a
 * report. Export switches the view to each report in turn and copies the resulting table to its
 * own worksheet, so each sheet writer runs only after the view for it has been set.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using NLog;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using ComboBox = System.Windows.Controls.ComboBox;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using DravoVia.Settings;
using DravoVia.Core;
using Color = System.Windows.Media.Color;

namespace DravoVia
{
    /// <summary>
    /// Tool for the Analyze commands that holds the selected report view, the current report table
    /// and the export command.
    /// </summary>
    public class SetTimeReportTool : ToolBase
    {

        Logger logger = LogManager.GetCurrentClassLogger();

        #region Variables

        /// <summary>
        /// Backing value of SelectedReport; OnStart sets it to 0, and Export changes it for each
        /// sheet and then restores it.
        /// </summary>
        private int selReport;
        private System.Windows.Visibility IsVisibleVar;
        public int count = 1;
        public int zoneCounter = 1;
        /// <summary>
        /// Sum of minutes over every matched entity, rebuilt from zero by CreateAllItemsGrid only.
        /// </summary>
        private double _totalTime;
        /// <summary>
        /// Display text for the total, written only by CreateAllItemsGrid.
        /// </summary>
        private string _timeShow;
        private Command _exportCommand;

        /// <summary>
        /// The names of these members are the strings compared in UpdateTimeTable and offered
        /// through TimeTypes, so renaming one changes which view a stored string selects.
        /// </summary>
        private enum eConnectionType
        {
            AllItems,
            ByZonesTotals,
            ByZonesMarks
        }
        /// <summary>
        /// Starts at AllItems, so the first UpdateTimeTable call in OnStart builds the all-items
        /// grid.
        /// </summary>
        private string _selectedView = eConnectionType.AllItems.ToString();
        #endregion

        #region Public Properties
        /// <summary>
        /// Set to Visible by the all-items report and Hidden by both zone reports.
        /// </summary>
        public System.Windows.Visibility IsVisible
        {
            get { return IsVisibleVar; }
            set
            {
                IsVisibleVar = value;
                FirePropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Every report builder and the totals export replace the table through this setter, so the
        /// change notification fires on each rebuild.
        /// </summary>
        public DataTable DataTable
        {
            get { return _dataTable; }
            set
            {
                _dataTable = value;
                FirePropertyChanged("DataTable");
            }
        }

        /// <summary>
        /// Static, so every instance of this tool reads and replaces the same table.
        /// </summary>
        public static DataTable _dataTable = new DataTable();

        public int SelectedReport
        {
            get { return selReport; }
            set
            {
                selReport = value;
                FirePropertyChanged("SelectedReport");
            }


        }
        public double TotalTime
        {
            get { return _totalTime; }
        }
        public string TimeShow
        {
            get { return _timeShow; }
        }

        public ComboBox ComboBoxStuff
        {
            get { return _comboBox; }

        }

        /// <summary>
        /// Returns the enum member names in declaration order, the same strings MySelectedView
        /// accepts.
        /// </summary>
        public string[] TimeTypes
        {
            get { return System.Enum.GetNames(typeof(eConnectionType)); }
        }

        private ComboBox _comboBox = new ComboBox();
        /// <summary>
        /// Each set rebuilds DataTable immediately; a value that matches no enum name leaves the
        /// table as it was.
        /// </summary>
        public string MySelectedView
        {
            get { return _selectedView; }
            set
            {
                _selectedView = value;
                UpdateTimeTable();
            }
        }


        public Command ExportCommand
        {
            get
            {
                return _exportCommand;
            }

            set
            {
                _exportCommand = value;
            }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// The base constructor gets the license, document, tree and menu placement; the export
        /// command is bound to Export here so it exists before the window opens.
        /// </summary>
        public SetTimeReportTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Team, eDocType.View, eTreeStyle.Custom, "Labor Report", eCommandLocation.Analyze, eCyteRelRequirements.None)
        {
            ExportCommand = DravoVia.Command.CreateNew(Export, "ExportReportCmd");


        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Creates and themes the window before filling the table, so the first grid uses the
        /// default AllItems view.
        /// </summary>
        protected override void OnStart()
        {
            Window = new SetTimeReportWindow(this);
            GraphicsOptionsManager.ApplyTheme(Window);

            UpdateTimeTable();
            SelectedReport = 0;
            

        }
        protected override void OnClose()
        {
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Dispatches on the view string to one of the three builders; each builder replaces
        /// DataTable itself.
        /// </summary>
        public void UpdateTimeTable()
        {


            if (MySelectedView == eConnectionType.AllItems.ToString())
            {
                CreateAllItemsGrid();
            }
            else if (MySelectedView == eConnectionType.ByZonesTotals.ToString())
            {
                CreateZoneByTotalsGrid();
            }
            else if (MySelectedView == eConnectionType.ByZonesMarks.ToString())
            {
                CreateZoneByMarksGrid();
            }
        }

        /// <summary>
        /// One row per mark. For each concrete entity in the flat tree, every product code equal to
        /// the entity's code adds a hit: the first hit for a mark creates a row with Count 1 and
        /// that code's minutes, and later hits raise Count and set Time to minutes times Count.
        /// Example: mark 12 seen three times with a 5-minute code gives Count 3, Time 15, and adds
        /// 15 to the total.
        /// </summary>
        private void CreateAllItemsGrid()
        {
            DataTable dt = new DataTable();
            dt.Clear();
            // The list is copied once, so every entity is matched against the same snapshot of
            // settings.
            List<LaborMinutesSettingItem> codesList = _mainVM.Settings.LaborMinutesSettings.ProductCodes.ToList();
            double tempTime = 0;
            int panelCount = 1;
            _totalTime = 0;



            // The columns have no data type, so they hold strings; Count is read back with
            // int.Parse further down.
            dt.Columns.Add(new DataColumn("Count" )); //"Count"
            dt.Columns.Add(new DataColumn("Mark" )); //Mark
            dt.Columns.Add(new DataColumn("ProductCode" )); //"ProductCode"
            dt.Columns.Add(new DataColumn("Time" )); //"Time"

            foreach (XcEntity item in _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems())
            {
                tempTime = 0;



                // Only concrete entities are counted; other tree items are skipped.
                if (XcUtils.IsConcreteEntity(item))
                {


                    foreach (LaborMinutesSettingItem RightCode in codesList)



                    {
                        // Reset for every code, so a brand-new row always starts at 1.
                        panelCount = 1;
                        if (item.GetCode() == RightCode.ProductCode)
                        {
                            // Rows are looked up by mark alone, so a row keeps the product code
                            // from its first hit even if a later entity with that mark has another
                            // code.
                            DataRow newRow = GetMarkRow(item.MarkNumber.ToString(), dt);
                            if (newRow == null)
                            {
                                newRow = dt.NewRow();
                                newRow["Count" ] = panelCount;//"Count"
                                newRow["Mark" ] = item.MarkNumber; //Mark
                                newRow["ProductCode" ] = RightCode.ProductCode; //"ProductCode"
                                newRow["Time" ] = RightCode.ProductMinutes; //"Time"
                                dt.Rows.Add(newRow);
                            }
                            else 
                            {
                                
                                string tempStr= newRow["Count"].ToString();
                                if (!string.IsNullOrEmpty(tempStr))
                                {
                                    panelCount = int.Parse(tempStr);
                                    panelCount += 1;
                                    newRow["Count"] = panelCount; //"Count"
                                    // Time is recomputed from the current code's minutes and the
                                    // new count, not added to the previous value.
                                    newRow["Time"] =  RightCode.ProductMinutes * panelCount; //"Time"
                                }
                                else
                                {
                                    logger.Error("No time entry for mark");
                                }

                            }

                            tempTime =RightCode.ProductMinutes;
                            // The total grows by one code's minutes per match, so it equals the
                            // sum of the Time cells only when each mark has a single code.
                            _totalTime += tempTime;
                        }
                    }

                }
            }
            IsVisible = Visibility.Visible;
            DataTable = dt;
            // The total is shown with the default double formatting, for example "Total Minutes:
            // 42.5".
            _timeShow = "Total Minutes: " + _totalTime.ToString();

        }

    


        /// <summary>
        /// Builds one row with one column per zone item. A cell starts at 0 and grows by the
        /// matching code minutes of each concrete direct child. Example: a zone whose children are
        /// two 3-minute items and one 4-minute item gets 10.
        /// </summary>
        public void CreateZoneByTotalsGrid()
    {

        DataTable dy = new DataTable();
        dy.Clear();
        // The single row is added before any column exists; each column added later starts as an
        // empty value in that row and is then set to 0.
        DataRow newRowzoneByMarks = dy.Rows.Add();
        List<XcEntity> treeItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(); //flattree
        List<LaborMinutesSettingItem> codesList = _mainVM.Settings.LaborMinutesSettings.ProductCodes.ToList();

        foreach (XcEntity items in treeItems)
        {
            // Zone items are recognised only by this exact image path.
            if (items.ImgSource == "pack://application:,,,/XceleRAYtor;component/Images/Zone9.ico")
            {
                DataColumn newColumn = dy.Columns.Add();
                // The header is the parent's tree name, " \ ", then the item's name, trimmed, with
                // every "Zone" removed. For example "Level 1 \ Zone A" becomes "Level 1 \  A". Two
                // zones that end up with the same header cause DataColumnCollection to throw
                // DuplicateNameException.
                string columnName = items.Parent.TreeName +@" \ " +items.TreeName;
                columnName = columnName.Trim();
                if (columnName.Contains("Zone") )
                {
                    columnName = columnName.Replace("Zone", "");
                    newColumn.ColumnName = columnName;
                }
                else
                {
                    newColumn.ColumnName = columnName;
                }
             
                newRowzoneByMarks[newColumn] = 0;

               // Only direct children are summed; deeper descendants of the zone are not visited.
               foreach ( XcEntity child in items.Children )
                {
                   


                    if (XcUtils.IsConcreteEntity(child))
                    {
                        foreach (LaborMinutesSettingItem RightCode in codesList)
                        {
                            if (child.GetCode() == RightCode.ProductCode)
                            {

                                // The cell is stored as a string, so it is parsed back before
                                // adding; parsing and the earlier write use the same current
                                // culture.
                                double tempTime = double.Parse(newRowzoneByMarks[newColumn].ToString());
                                tempTime += RightCode.ProductMinutes;
                                newRowzoneByMarks[newColumn] = tempTime;
                               

                            }
                        }

                    }
                }
            }
        }
        DataTable = dy;
        // Hidden for this view, unlike the all-items report.
        IsVisible = Visibility.Hidden;
        }

        /// <summary>
        /// Builds a matrix with a Mark column, a Product Code column and one column per zone item.
        /// Each row is a mark, and each zone cell holds the summed minutes of that zone's concrete
        /// direct children with that mark. Example: mark 7 with a 4-minute code, twice in zone A
        /// and once in zone B, gives A = 8, B = 4, and 0 in other zones.
        /// </summary>
        public void CreateZoneByMarksGrid()
        {

            DataTable dy = new DataTable();
            dy.Clear();

            List<XcEntity> treeItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(); //flattree
            List<LaborMinutesSettingItem> codesList = _mainVM.Settings.LaborMinutesSettings.ProductCodes.ToList();
            DataColumn MarkNum = new DataColumn("Mark");
            DataColumn code = new DataColumn("Product Code");

            dy.Columns.Add(MarkNum);
            dy.Columns.Add(code);

            //CREATE NEW COLUMNS IN THE GRID THAT NAME ZONES
            foreach (XcEntity items in treeItems)
            {
                // This view recognises its zone items by a different image path from the totals
                // view.
                if (items.ImgSource == "pack://application:,,,/XceleRAYtor;component/Images/Icon44.ico")
                {
                    DataColumn newColumn = dy.Columns.Add();
                    // Headers follow the same rule as the totals view, and duplicates throw the
                    // same way.
                    string columnName = items.Parent.TreeName + @" \ " + items.TreeName;
                    columnName = columnName.Trim();
                    if (columnName.Contains("Zone"))
                    {
                        columnName = columnName.Replace("Zone", "");
                        newColumn.ColumnName = columnName;
                    }
                    else
                    {
                        newColumn.ColumnName = columnName;
                    }

                    //INSERT ALL PRODUCT CODES
                    foreach (XcEntity child in items.Children)
                    {



                        if (XcUtils.IsConcreteEntity(child))
                        {

                            foreach (LaborMinutesSettingItem RightCode in codesList)
                            {
                                if (child.GetCode() == RightCode.ProductCode)
                                {

                                    // Rows are shared across zones by mark, so a mark found in a
                                    // later zone adds a value to its existing row instead of
                                    // creating a new one.
                                    DataRow newRow = GetMarkRow(child.MarkNumber.ToString(), dy);

                                    if (newRow == null)
                                    {
                                        newRow = dy.NewRow();
                               

                                        newRow["Mark"] = child.MarkNumber;

                                        newRow["Product Code"] = RightCode.ProductCode;
                                        
                                        // Indexes by the header string just assigned to the new
                                        // column, so this relies on the column name being set
                                        // before any row is written.
                                        newRow[columnName] = RightCode.ProductMinutes;

                                        dy.Rows.Add(newRow);


                                    }
                                    else
                                    {
                                  
                                        // An empty string here means this mark has no value yet in
                                        // this zone, because its row was created while another
                                        // zone was being filled.
                                        string stepTwo = newRow[columnName].ToString();
                                        double tempTime = RightCode.ProductMinutes;
                                        if (!string.IsNullOrEmpty(stepTwo))
                                        {
                                               tempTime += double.Parse(stepTwo);
                                              newRow[columnName] = tempTime;
                                        }
                                        else
                                        {
                                              newRow[columnName] = tempTime;
                                        }

                                            
                    
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Fills every cell still empty with 0, so zones where a mark never appears show 0
            // instead of a blank.
            SetDataZero(dy);
            IsVisible = Visibility.Hidden;
            DataTable = dy;
        }

        /// <summary>
        /// Linear scan comparing the Mark cell as a string; returns the first match or null. The
        /// table must have a "Mark" column, otherwise indexing the row throws.
        /// </summary>
        public DataRow GetMarkRow(string markNum, DataTable dt)
        {

            foreach (DataRow row in dt.Rows) 
            {
       
       
                  if (row["Mark"].ToString() == markNum)
                  {
                      return row;
                  }
                

            }
            return null;
        }

        /// <summary>
        /// Same scan as GetMarkRow but on the "ProductCode" column, which only the all-items table
        /// has.
        /// </summary>
        public DataRow GetProductRow(string pCode, DataTable dt)
        {

            foreach (DataRow row in dt.Rows)
            {


                if (row["ProductCode"].ToString() == pCode)
                {
                    return row;
                }


            }
            return null;

        }
        /// <summary>
        /// General form of the two lookups: compares the named column's string value with conn and
        /// returns the first row that matches, or null.
        /// </summary>
        static public DataRow GetItemRow(string conn, DataTable dt , string name)
        {

            foreach (DataRow row in dt.Rows)
            {


                if (row[name].ToString() == conn)
                {
                    return row;
                }


            }
            return null;

        }


        /// <summary>
        /// A cell counts as empty when its string form is empty, which covers DBNull. The check
        /// runs over every column, including Mark and Product Code.
        /// </summary>
        public static void SetDataZero( DataTable dt) {
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    if (string.IsNullOrEmpty(row[col].ToString()))
                    {
                        row[col] = 0;
                    }
                }
            }

            
        }
        /// <summary>
        /// Starts Excel from a class id through COM and fills one workbook with three sheets. For
        /// each sheet the view is set first, because the MySelectedView setter rebuilds DataTable
        /// and the sheet writers read from it.
        /// </summary>
        private void Export()
        {
            try
            {
                var excelApp = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
               excelApp.Workbooks.Add(Type.Missing);
                var workSheet = excelApp.ActiveSheet as Worksheet;
                // If the active sheet is not a Worksheet, the method returns and the Excel
                // instance is never made visible.
                if (workSheet == null)
                    return ;
                int oldSelectedReportValue= SelectedReport;
                SelectedReport = 0;
                workSheet.Name = "All Items";
                MySelectedView = eConnectionType.AllItems.ToString();
                Export_AllItemsSheet(workSheet);

                
                // Each new sheet is inserted after the previous one, so the sheet order is All
                // Items, Zones by Totals, Zones by Marks.
                workSheet = excelApp.Sheets.Add(Type.Missing, workSheet, Type.Missing, Type.Missing);
                SelectedReport = 1;
                workSheet.Name = "Zones by Totals";
                MySelectedView = eConnectionType.ByZonesTotals.ToString();
                Export_ByTotalsSheet(workSheet);

                workSheet = excelApp.Sheets.Add(Type.Missing, workSheet, Type.Missing, Type.Missing);
                SelectedReport = 1;
                workSheet.Name = "Zones by Marks";
                MySelectedView = eConnectionType.ByZonesMarks.ToString();
                Export_ByMarksSheet(workSheet);

                // Only SelectedReport is restored; MySelectedView stays at ByZonesMarks, so the
                // window then shows the mark-by-zone table.
                SelectedReport = oldSelectedReportValue;
                // Selects the first sheet so the workbook opens on All Items.
                excelApp.ActiveWorkbook.Sheets[1].Select();

                excelApp.Visible = true;
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is carried over, with a prefix; the
                // original exception object is not attached to the new one.
                throw new Exception("excel exception " + ex.Message);
            }


        }




        /// <summary>
        /// Writes the all-items table only while that view is selected. Row 1 holds the column
        /// names in bold, and data starts at row 2.
        /// </summary>
        private void Export_AllItemsSheet(Worksheet workSheet)
        {

                if (MySelectedView == eConnectionType.AllItems.ToString())
                {
               
                    int excelColumn = 1;
                    int dtTableColumn = 0;
                    List<string> list = new List<string>();





                    foreach (DataColumn dc in DataTable.Columns)
                    {
                        string name = DataTable.Columns[dtTableColumn].ColumnName;
                        workSheet.Cells[1, excelColumn] = name;
                        list.Add(name);
                        excelColumn++;
                        dtTableColumn++;
                    }
                    //set bold
                    ((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[1, 1]).EntireRow.Font.Bold = true;
                    int excelRow = 2;
                    foreach (DataRow row in DataTable.Rows)
                    {


                        // Each known column goes to a fixed Excel column (Count 1, Mark 2,
                        // ProductCode 3, Time 4) whatever its position in the DataTable.
                        foreach (DataColumn col in DataTable.Columns)
                        {
                      
                            if (col.ColumnName == "Count")
                            {
                                excelColumn = 1;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                            else if (col.ColumnName == "Mark")
                            {
                                excelColumn = 2;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                            else if (col.ColumnName == "ProductCode")
                            {
                                excelColumn = 3;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                            else if (col.ColumnName == "Time")
                            {
                                excelColumn = 4;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                        
                        }



                        excelRow++;
                    }

                    workSheet.UsedRange.Columns.AutoFit();
                }

        }

        /// <summary>
        /// When the totals view is selected, rebuilds the zone totals table the same way
        /// CreateZoneByTotalsGrid does and also collects the headers in list. It then writes a bold
        /// header row and the single data row.
        /// </summary>
        private void Export_ByTotalsSheet(Worksheet workSheet)
        {
            string stringheader = "";
            List<string> list = new List<string>();
            if (MySelectedView == eConnectionType.ByZonesTotals.ToString())
            {

                DataTable dy = new DataTable();
                dy.Clear();
                DataRow newRowzoneByMarks = dy.Rows.Add();
                List<XcEntity> treeItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(); //flattree
                List<LaborMinutesSettingItem> codesList = _mainVM.Settings.LaborMinutesSettings.ProductCodes.ToList();

                foreach (XcEntity items in treeItems)
                {
                    if (items.ImgSource == "pack://application:,,,/XceleRAYtor;component/Images/Zone9.ico")
                    {
                        DataColumn newColumn = dy.Columns.Add();
                        stringheader = items.Parent.TreeName + @" \ " + items.TreeName;
                        stringheader = stringheader.Trim();
                        if (stringheader.Contains("Zone"))
                        {
                            stringheader = stringheader.Replace("Zone", "");
                            
                            newColumn.ColumnName = stringheader;
                            // list is filled only inside this rebuild, and the data loop below
                            // calls list.First(), which throws on an empty list if any column
                            // exists.
                            list.Add(stringheader);
                        }
                        else
                        {
                            newColumn.ColumnName = stringheader;
                            list.Add(stringheader);
                        }

                        newRowzoneByMarks[newColumn] = 0;

                        foreach (XcEntity child in items.Children)
                        {



                            if (XcUtils.IsConcreteEntity(child))
                            {
                                foreach (LaborMinutesSettingItem RightCode in codesList)
                                {
                                    if (child.GetCode() == RightCode.ProductCode)
                                    {

                                        double tempTime = double.Parse(newRowzoneByMarks[newColumn].ToString());
                                        tempTime += RightCode.ProductMinutes;
                                        newRowzoneByMarks[newColumn] = tempTime;

                                    }
                                }

                            }
                        }
                    }
                }
                // Replaces the shared table directly, without going through UpdateTimeTable.
                DataTable = dy;
            }


            int excelColumn = 1;
            int dtTableColumn = 0;
            List<string> list2 = new List<string>();

            foreach (DataColumn dc in DataTable.Columns)
                    {
                        string name = DataTable.Columns[dtTableColumn].ColumnName;
                workSheet.Cells[1, excelColumn] = name;
                list2.Add(name);
                excelColumn++;
                        dtTableColumn++;
                    }
                    //set bold
                    ((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[1, 1]).EntireRow.Font.Bold = true;
                    int excelRow = 2;
                    foreach (DataRow row in DataTable.Rows)
                    {


                        foreach (DataColumn col in DataTable.Columns)
                        {
                      
                            // The first zone column resets the Excel column to 1; every later
                            // column moves one to the right, so the cells line up with the
                            // headers.
                            if (col.ColumnName == list.First().ToString())
                            {
                                excelColumn = 1;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                            else
                            {
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                        }
                        
                        excelRow++;
                    }

            workSheet.UsedRange.Columns.AutoFit();
        }
        /// <summary>
        /// Always rebuilds the mark-by-zone table with the same rules as CreateZoneByMarksGrid,
        /// stores it in DataTable and writes it with headers in bold row 1.
        /// </summary>
        private void Export_ByMarksSheet(Worksheet workSheet)
                {

                    // This counter positions data cells, while excelColumnn below positions
                    // headers.
                    int excelColumn = 1;
                    
                    DataTable dy = new DataTable();
                    dy.Clear();

                    List<XcEntity> treeItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems(); //flattree
                    List<LaborMinutesSettingItem> codesList = _mainVM.Settings.LaborMinutesSettings.ProductCodes.ToList();
                    DataColumn MarkNum = new DataColumn("Mark");
                    DataColumn code = new DataColumn("Product Code");

                    dy.Columns.Add(MarkNum);
                    dy.Columns.Add(code);

                    //CREATE NEW COLUMNS IN THE GRID THAT NAME ZONES
                    foreach (XcEntity items in treeItems)
                    {
                        if (items.ImgSource == "pack://application:,,,/XceleRAYtor;component/Images/Icon44.ico")
                        {
                            DataColumn newColumn = dy.Columns.Add();
                            string columnName = items.Parent.TreeName + @" \ " + items.TreeName;
                            columnName = columnName.Trim();
                            if (columnName.Contains("Zone"))
                            {
                                columnName = columnName.Replace("Zone", "");
                                newColumn.ColumnName = columnName;
                            }
                            else
                            {
                                newColumn.ColumnName = columnName;
                            }

                            //INSERT ALL PRODUCT CODES
                            foreach (XcEntity child in items.Children)
                            {



                                if (XcUtils.IsConcreteEntity(child))
                                {

                                    foreach (LaborMinutesSettingItem RightCode in codesList)
                                    {
                                        if (child.GetCode() == RightCode.ProductCode)
                                        {

                                            DataRow newRow = GetMarkRow(child.MarkNumber.ToString(), dy);

                                            if (newRow == null)
                                            {
                                                newRow = dy.NewRow();


                                                newRow["Mark"] = child.MarkNumber;

                                                newRow["Product Code"] = RightCode.ProductCode;

                                                newRow[columnName] = RightCode.ProductMinutes;

                                                dy.Rows.Add(newRow);


                                            }
                                            else
                                            {

                                                string stepTwo = newRow[columnName].ToString();
                                                double tempTime = RightCode.ProductMinutes;
                                                if (!string.IsNullOrEmpty(stepTwo))
                                                {
                                                    tempTime += double.Parse(stepTwo);
                                                    newRow[columnName] = tempTime;
                                                }
                                                else
                                                {
                                                    newRow[columnName] = tempTime;
                                                }



                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Blank cells become 0 before writing, so every cell of the sheet gets a
                    // value.
                    SetDataZero(dy);
                DataTable = dy;



           int   excelColumnn = 1;
                int dtTableColumnn = 0;
           List<string> list = new List<string>();


                  foreach (DataColumn dc in DataTable.Columns)
                       {
                        string name = DataTable.Columns[dtTableColumnn].ColumnName;
                workSheet.Cells[1, excelColumnn] = name;
                list.Add(name);
                excelColumnn++;
                        dtTableColumnn++;
                    }
                    //set bold
                    ((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[1, 1]).EntireRow.Font.Bold = true;
                    int excelRow = 2;
                    foreach (DataRow row in DataTable.Rows)
                    {


                        foreach (DataColumn col in DataTable.Columns)
                        {
                      
                            // Mark is the first column, so each data row restarts at Excel column
                            // 1 and the other columns follow in table order.
                            if (col.ColumnName == "Mark")
                            {
                                excelColumn = 1;
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                            else
                            {
                                workSheet.Cells[excelRow, excelColumn] = row[col].ToString();
                                excelColumn++;
                            }
                        }



                        excelRow++;
                    }

                    // Widens the used columns to fit the written headers and values.
                    workSheet.UsedRange.Columns.AutoFit();

        }


        #endregion

    }
}
