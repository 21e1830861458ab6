using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

using Microsoft.Win32;

using NLog;

using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Tool to view and edit mark data.
    /// </summary>
    public class MarkDataTool : ToolBase
    {
        private MarkDataWindow _window;

        /// <summary>
        /// The data view that contains the mark data table.
        /// </summary>
        public DataView DataView
        {
            get { return _dataView; }
            set
            {
                _dataView = value;
                FirePropertyChanged(nameof(DataView));
            }
        }
        private DataView _dataView;

        public ObservableCollection<DataRowView> SelectedRows
        {
            get { return _selectedRows; }
        }
        private ObservableCollection<DataRowView> _selectedRows = new ObservableCollection<DataRowView>();

        public ObservableCollection<string> TableNames
        {
            get { return _tableNames; }
        }
        private ObservableCollection<string> _tableNames = new ObservableCollection<string>();

        private Dictionary<string, DataTable> _tables = new Dictionary<string, DataTable>();

        /// <summary>
        /// Gets or sets the name of the currently browsed table.
        /// </summary>
        public string SelectedTableName
        {
            get { return _selectedTableName; }
            set
            {
                _selectedTableName = value;
                if ((_selectedTableName != null) && _tables.ContainsKey(_selectedTableName))
                {
                    DataTable table = _tables[_selectedTableName];

                    table.ColumnChanged -= Table_ColumnChanged;
                    table.ColumnChanged += Table_ColumnChanged;

                    DataView view = new DataView(table);
                    DataView = view;

                    SetPieceColors();
                }

                FirePropertyChanged(nameof(SelectedTableName));
            }
        }
        private string _selectedTableName;

        public ObservableCollection<string> Usernames
        {
            get { return _usernames; }
        }
        private ObservableCollection<string> _usernames = new ObservableCollection<string>();

        /// <summary>
        /// Gets whether pasting is available.
        /// </summary>
        public bool CanPaste
        {
            get { return _canPaste; }
            set
            {
                _canPaste = value;
                FirePropertyChanged(nameof(CanPaste));
            }
        }
        private bool _canPaste = false;

        /// <summary>
        /// Gets whether the delete row button is available.
        /// </summary>
        public bool CanDeleteRow
        {
            get { return _canDeleteRow; }
            set
            {
                _canDeleteRow = value;
                FirePropertyChanged(nameof(CanDeleteRow));
            }
        }
        private bool _canDeleteRow = false;

        public bool SuppressWindow
        {
            get { return _suppressWindow; }
            set
            {
                _suppressWindow = value;
                FirePropertyChanged(nameof(SuppressWindow));
            }
        }
        private bool _suppressWindow = false;

        private eTreeStyle _originalTreeStyle;

        /// <summary>
        /// The column that shows whether the row has a matching part in the document.
        /// </summary>
        public const string EXISTS = "Exists";

        /// <summary>
        /// The default name for the Mark Number column.
        /// </summary>
        public const string MARK_NUMBER = "Mark Number";

        /// <summary>
        /// The default name for the Product Code column.
        /// </summary>
        public const string PRODUCT_CODE = "Product Code";

        /// <summary>
        /// The command called to delete the selected rows.
        /// </summary>
        public Command DeleteRowCommand
        {
            get { return _deleteRowCommand; }
        }
        private readonly Command _deleteRowCommand;

        /// <summary>
        /// The command called to export data to excel.
        /// </summary>
        public Command ExportToExcelCommand
        {
            get { return _exportToExcelCommand; }
        }
        private readonly Command _exportToExcelCommand;

        /// <summary>
        /// Command called to import.
        /// </summary>
        public Command ImportCommand
        {
            get { return _importCommand; }
        }
        private readonly Command _importCommand;

        private Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainVM">The application view model.</param>
        public MarkDataTool(MainWindowViewModel mainVM)
            :base(mainVM, eLicenseTypes.Mark2Erection, eDocType.Any, eTreeStyle.Any, Constants.TOOL_NAME_MARK_DATA, eCommandLocation.Editing, eCyteRelRequirements.None)
        {
            // Create commands
            _deleteRowCommand = Command.CreateNew(DeleteRow, CommandLabels.DeleteRow);
            _exportToExcelCommand = Command.CreateNew(ExportToExcel, CommandLabels.ExportToExcel);
            _importCommand = Command.CreateNew(Import, CommandLabels.ImportMarkData);

            _selectedRows.CollectionChanged += Rows_CollectionChanged;
        }

        /// <summary>
        /// Determines whether the delete row button should be available.
        /// </summary>
        private void Rows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CanDeleteRow = false;
            foreach (DataRowView rowView in _selectedRows)
            {
                if (rowView[EXISTS].ToString() == "False")
                {
                    CanDeleteRow = true;
                    break;
                }
            }
        }

        protected override void OnStart()
        {
            XcDoc doc = _mainVM.ActiveDoc;

            // Remember the current tree style and change it to the mark tree
            _originalTreeStyle = doc.ActiveTree.Style;
            if (doc.ActiveTree.Style != eTreeStyle.Mark)
                doc.SetTree(eTreeStyle.Mark);

            LoadUsernames();

            LoadData(doc);

            if (!_suppressWindow)
            {
                // Create and show the mark data window
                _window = new MarkDataWindow(this);
                _window.Owner = System.Windows.Application.Current.MainWindow;
                _window.Show();
            }
        }

        protected override void OnClose()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc != null)
            {
                SaveData(doc);

                // Set the tree style back to original
                if (doc.ActiveTree.Style != _originalTreeStyle)
                    doc.SetTree(_originalTreeStyle);

                GraphicsOptionsManager.SetConcreteColors(doc, _mainVM.Settings);

                _mainVM.Refresh();
            }

            // Close and remove the window
            if (_window != null)
            {
                _window.Close();
                _window = null;
            }

            // Clear resources
            _selectedRows.Clear();
            _canPaste = false;
            _canDeleteRow = false;
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (_window == null) return;

            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            if (propertyName == "SelectedEntity") // If the user changed the selection in the model manager, update the selection in this tool as well.
            {
                XcEntity entity = doc.SelectedEntity;
                if (entity != null)
                {
                    if (XcUtils.IsConcreteEntity(entity))
                    {
                        _window.SelectMarkNumber(entity.MarkNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a cell has changed, sets the colors for the model
        /// </summary>
        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            SetPieceColors();
        }

        /// <summary>
        /// Sets colors for pieces in the tree.
        /// </summary>
        public void SetPieceColors()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            XcTree docTree = doc.GetTree(eTreeStyle.Mark);
            if (docTree == null) return;

            foreach (XcEntity entity in docTree.GetFlatTreeItems())
            {
                if (XcUtils.IsConcreteEntity(entity))
                {
                    if (entity.Geometry != null)
                    {
                        XcModel model = entity.Geometry as XcModel;
                        if (model != null)
                        {
                            XcColor newColor = GetMarkColor(entity.MarkNumber);
                            model.DrawColor = newColor;
                        }
                    }
                }
            }

            _mainVM.Refresh();
        }

        private XcColor GetMarkColor(string markNo)
        {
            // Set default as DarkGray
            XcColor newColor = XcColor.DarkGray;

            // Get the mark number cell
            DataTable table = _dataView.Table;
            foreach (DataRow row in table.Rows)
            {
                if (row[MARK_NUMBER].ToString() == markNo)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        string columnName = column.Caption;
                        if (columnName != EXISTS)
                        {
                            string cellValue = row[column].ToString();

                            // Set the model color
                            Color? color = _mainVM.Settings.MarkDataSettings.GetSettingColor(_selectedTableName, columnName, cellValue, row);
                            if (color != null)
                            {
                                newColor = new XcColor(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
                            }
                        }
                    }
                }
            }

            return newColor;
        }

        /// <summary>
        /// Gets the color for any cell in the table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="cellValue">The value of the cell.</param>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public Color? GetCellColor(string tableName, string columnName, string cellValue, DataRow row)
        {
            return _mainVM.Settings.MarkDataSettings.GetSettingColor(tableName, columnName, cellValue, row);
        }

        /// <summary>
        /// Stores the tables in the document's mark data.
        /// </summary>
        private void SaveData(XcDoc doc)
        {
            doc.MarkData.Clear();

            foreach (string tableName in _tables.Keys)
            {
                DataTable dataTable = _tables[tableName];

                // Create a table to store in the document's SDK database
                XcTable dbTable = new XcTable(tableName);

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Create a row to store in the document's SDK database
                    XcRow dbRow = new XcRow();
                    dbRow.Key = dataRow[MARK_NUMBER].ToString();

                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        string dataColumnName = dataColumn.ColumnName;

                        if (dataColumnName == EXISTS || dataColumnName == MARK_NUMBER) continue;

                        string dataColumnType = dataColumn.ExtendedProperties["ColumnType"].ToString();
                        string dataCellValue = dataRow[dataColumnName].ToString();

                        // Create a cell to store in the document's SDK database
                        XcCell dbCell = new XcCell(dataColumnName, dataColumnType, dataCellValue);
                        dbRow.Cells.Add(dbCell);
                    }

                    dbTable.Rows.Add(dbRow);
                }

                doc.MarkData.Add(dbTable);
            }
        }

        /// <summary>
        /// Reads the data back from the document
        /// </summary>
        private void LoadData(XcDoc doc)
        {
            _tables.Clear();
            _tableNames.Clear();
            _selectedTableName = null;

            Dictionary<string, string> pieceMarksFromDoc = GetMarkCodes(doc);

            // Add the pieces from the model to the default production table
            foreach(TableSetting tableSetup in _mainVM.Settings.MarkDataSettings.Tables)
            {
                GetOrCreateTable(tableSetup.Name, pieceMarksFromDoc);
            }

            // Add the saved rows
            foreach (XcTable savedTable in doc.MarkData)
            {
                DataTable table = GetOrCreateTable(savedTable.TableName, pieceMarksFromDoc);

                foreach (XcRow row in savedTable.Rows)
                {
                    // The the data row, create if missing (i.e. Mark Number or Product Code not yet in the document)
                    DataRow dataRow = table.Rows.Find(row.Key);
                    if (dataRow == null)
                    {
                        dataRow = table.NewRow();
                        dataRow.ItemArray = GetNewTableRowItems(table, pieceMarksFromDoc, row.Key);
                        dataRow[EXISTS] = false;
                        dataRow[MARK_NUMBER] = row.Key;
                        XcCell cell = row.Cells.Where(a => a.ColumnName == "Product Code").FirstOrDefault();
                        if (cell != null)
                        {
                            dataRow[PRODUCT_CODE] = cell.CellValue;  
                        }
                        table.Rows.Add(dataRow);
                    }
                    else // The row exists in the table, so it exists in the document
                    {
                        dataRow[EXISTS] = true;
                    }

                    foreach (XcCell cell in row.Cells) // Set other table columns
                    {
                        if (cell.ColumnName != EXISTS && cell.ColumnName != PRODUCT_CODE)
                        {
                            if (!table.Columns.Contains(cell.ColumnName)) // If the table doesn't yet contain this column then add
                            {
                                table.Columns.Add(cell.ColumnName).ExtendedProperties.Add("ColumnType", cell.ColumnType);
                            }

                            // Configure the column to be added based on its type and value
                            if (cell.ColumnType == eTableColumnType.Numeric.ToString() && cell.CellValue == string.Empty)
                            {
                                dataRow[cell.ColumnName] = null;
                            }
                            else if (cell.CellValue != null)
                            {
                                dataRow[cell.ColumnName] = cell.CellValue;
                            }
                            else
                            {
                                dataRow[cell.ColumnName] = string.Empty;
                            }
                        }
                    }
                }
            }

            SelectedTableName = _tableNames.FirstOrDefault();
        }

        /// <summary>
        /// Gets the mark numbers of the pieces in the doc.
        /// </summary>
        private Dictionary<string, string> GetMarkCodes(XcDoc doc)
        {
            Dictionary<string, string> pieceMarksFromDoc = new Dictionary<string, string>();

            foreach (XcEntity entity in doc.Trees.Where(a=>a.Style == eTreeStyle.Mark).FirstOrDefault().GetFlatTreeItems())
            {
                if (XcUtils.IsConcreteEntity(entity))
                {
                    string key = entity.MarkNumber;
                    if (!string.IsNullOrEmpty(key) && !pieceMarksFromDoc.ContainsKey(key))
                    {
                        string value = entity.GetCode();
                        pieceMarksFromDoc.Add(key, value);
                    }
                }
            }

            return pieceMarksFromDoc;
        }

        private DataTable GetOrCreateTable(string tableName, Dictionary<string, string> userMarks)
        {
            // Get the table if it exists
            if (_tables.ContainsKey(tableName))
            {
                return _tables[tableName];               
            }

            // Table not found, create a new one
            // First get the table setup from the user's app data settings
            TableSetting setup = _mainVM.Settings.MarkDataSettings.Tables.Where(a => a.Name == tableName).FirstOrDefault();
            
            DataTable table = new DataTable();
            table.Columns.Add(EXISTS).ExtendedProperties.Add("ColumnType", eTableColumnType.Bool.ToString());
            table.Columns.Add(MARK_NUMBER).ExtendedProperties.Add("ColumnType", eTableColumnType.Text.ToString());
            table.Columns.Add(PRODUCT_CODE).ExtendedProperties.Add("ColumnType", eTableColumnType.Text.ToString());
            table.PrimaryKey = new DataColumn[] { table.Columns[MARK_NUMBER] };

            // If a setup is found then use it
            if (setup != null)
            {
                foreach (ColumnSetting columnSetup in setup.Columns)
                {
                    DataColumn newColumn = table.Columns.Add(columnSetup.Name);
                    newColumn.ExtendedProperties.Add("ColumnType", columnSetup.ColumnType);
                    newColumn.AllowDBNull = false;
                }
            }

            // Add the pieces from the model to the new table
            // Sort by the mark
            List<string> markSortList = userMarks.Keys.ToList();
            markSortList.Sort();
            foreach (string key in markSortList)
            {
                table.Rows.Add(GetNewTableRowItems(table, userMarks, key));
            }

            _tables.Add(tableName, table);
            _tableNames.Add(tableName);

            return table;
        }

        /// <summary>
        /// Gets the items that make up a row in the mark data table.
        /// </summary>
        private object[] GetNewTableRowItems(DataTable table, Dictionary<string, string> userMarks, string mark)
        {
            object[] items = new object[table.Columns.Count];

            // Set the product code if it exists in the document
            string productCode;
            if (userMarks.ContainsKey(mark))
            {
                productCode = userMarks[mark];
            }
            else
            {
                productCode = "";
            }

            items[0] = true; // Exists in doc
            items[1] = mark; //MARK_NUMBER
            items[2] = productCode; //PRODUCT_CODE

            // For columns beyond MARK_NUMBER and PRODUCT_CODE initialize to a default value
            foreach (DataColumn column in table.Columns)
            {
                int columnIndex = table.Columns.IndexOf(column);
                if ((columnIndex == 0) || (columnIndex == 1) || (columnIndex == 2))
                {
                    continue;
                }

                items[columnIndex] = GetColumnDefaultValue(column);
            }

            return items;
        }

        public object GetColumnDefaultValue(DataColumn column)
        {
            switch (column.ExtendedProperties["ColumnType"] as string)
            {
                case "Text":
                case "Selection":
                case "Label":
                    return string.Empty;

                case "Bool":
                    return false;

                case "Time":
                    return DateTime.MinValue;

                case "Numeric":
                    return 0;

                default:
                    return null;
            }
        }

        public eTableColumnType GetColumnType(string header)
        {
            foreach (DataColumn column in DataView.Table.Columns)
            {
                if (column.Caption == header)
                {
                    eTableColumnType type = default(eTableColumnType);
                    Enum.TryParse<eTableColumnType>((string)column.ExtendedProperties["ColumnType"], out type);
                    return type;
                }
            }

            return default(eTableColumnType);
        }

        /// <summary>
        /// Method to load the data for the User column dropdown.
        /// </summary>
        private void LoadUsernames()
        {
            Usernames.Clear();

            List<PtUser> users = new List<PtUser>();
            _mainVM.CyteRelManager.CyteRelService.ReadUsers(users);
            string compare = "";
            foreach (PtUser ptUser in users)
            {
                // Remove any prefix from the username, used by Pieces app
                compare = ptUser.Name;
                compare = compare.Replace(@"CAD\XRAY-", "");
                compare = compare.Replace(@"CAD\PIX-", "");
                compare = compare.Replace(@"CAD\MACRO-", "");

                if (!Usernames.Contains(ptUser.Name))
                {
                    if (compare.ToLower() == Environment.UserName.ToLower())
                    {
                        Usernames.Insert(0, ptUser.Name);
                    }
                    else
                    {
                        Usernames.Add(ptUser.Name);
                    }
                }
            }

            if (Usernames.Count == 0)
            {
                Usernames.Add("<None>");
            }
        }

        /// <summary>
        /// Deletes the rows that have been selected
        /// </summary>
        public void DeleteRow()
        {
            List<DataRowView> dataToDelete = new List<DataRowView>();
            foreach (DataRowView rowView in _selectedRows)
            {
                if (rowView["Exists"].ToString() == "False")
                {
                    dataToDelete.Add(rowView);
                }
            }

            foreach (DataRowView rowView in dataToDelete)
            {
                _dataView.Table.Rows.Remove(rowView.Row);
            }
        }

        /// <summary>
        /// Method to determine if the cell is editable.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool IsEditable(string columnName)
        {
            if (columnName == EXISTS)
            {
                return false;
            }

            if (columnName == MARK_NUMBER)
            {
                return false;
            }

            if (columnName == PRODUCT_CODE)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exports the mark data to Excel.
        /// </summary>
        public void ExportToExcel()
        {
            DataTable dt = _dataView.Table;

            try
            {
                if (dt == null || dt.Columns.Count == 0)
                    throw new Exception("ExportToExcel : No data available to export");

                // load excel, and create a new workbook
                Microsoft.Office.Interop.Excel.Application excelApplication = new Microsoft.Office.Interop.Excel.Application();
                excelApplication.Workbooks.Add();

                // single worksheet
                Microsoft.Office.Interop.Excel.Worksheet _excelWorkSheet = excelApplication.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

                int offsetCol = 1;

                // column headings
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "Exists")
                    {
                        offsetCol--;
                        continue;
                    }
                    _excelWorkSheet.Cells[1, i + offsetCol] = dt.Columns[i].ColumnName;
                }

                // rows
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    offsetCol = 1; // 1 for cell in excel base
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Columns[j].ColumnName == "Exists")
                        {
                            offsetCol--;
                            continue;
                        }
                        int offsetRow = i + 2;
                        int offset = j + offsetCol; 
                        _excelWorkSheet.Cells[offsetRow, offset] = dt.Rows[i][j];
                    }
                }

                excelApplication.Visible = true;
            }
            catch (Exception ex)
            {
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Method that imports mark data from an external file
        /// </summary>
        public void Import()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null) return;

            if (_mainVM.DisplayMessageYesNo("CAD2MES <Mark Data Editor> requires that expected data be present in all tables and columns defined as \"Exists\" (i.e. mark or product code) must be accurate and complete.  This operation will overwrite all tables.  Are you sure want to import?") == MessageBoxResult.Yes)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Imp Files (*.imp)|*.imp|Excel Files (*.xls)|*.xls|All Files (*.*)|*.*";
                bool? result = dlg.ShowDialog();
                if (result == true)
                {
                    if (dlg.FileName.ToString().Contains(".imp"))
                    {
                        ImportFromXray(dlg.FileName, doc);
                    }
                    else if (dlg.FileName.ToString().Contains(".xls"))
                    {
                        ImportFromExcel(dlg.FileName, doc);
                    }
                }
            }
        }

        /// <summary>
        /// Imports from XRAY IMP file defined by filename.
        /// </summary>
        /// <param name="filename">Path of the file to import.</param>
        /// <param name="doc">Document that the mark data will get imported into.</param>
        public void ImportFromXray(string filename, XcDoc doc)
        {
            XDocument xDoc;
            string ddpFilename = Path.ChangeExtension(doc.Filename, ".ddp");

            if (filename == ddpFilename)  // no import DDP file, it should be produced by CAD2MES.
            {
                _mainVM.DisplayMessage("Importing data from a DDP file is not supported, please use TRESS export instead. File:\n" + filename);
                return;
            }

            try
            {
                xDoc = XDocument.Load(filename);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error reading DDP file: " + filename);
                _mainVM.DisplayMessage("Failed to import DDP file " + filename);
                return;
            }

            XElement dbElement = xDoc.Root.Element("ptxst_parts");
            if (dbElement == null || dbElement.Elements().Count() < 1)
            {
                _logger.Info("No data to import from file " + filename);
                _mainVM.DisplayMessage("No data to import from file " + filename);
                return;
            }

            DataReader.ReadMarkData(dbElement, doc);
            LoadData(doc);
        }

        /// <summary>
        /// Imports from an Excel file defined by filename.
        /// </summary>
        /// <param name="filename">Path of the file to import.</param>
        /// <param name="doc">Document that the mark data will get imported into.</param>
        public void ImportFromExcel(string filename, XcDoc doc)
        {
            if (_selectedTableName == null)
            {
                _mainVM.DisplayMessage("Missing table name");
                return;
            }

            // Find the table in the current document
            XcTable table = doc.MarkData
                .Where(IsTableByName)
                .FirstOrDefault();
            
            if (table == null)
            {
                _logger.Error("Unable to locate archived table to update in document: " + _selectedTableName);
                _mainVM.DisplayMessage("Unable to locate archived table to update in document: " + _selectedTableName);
                return;
            }

            // Find the layout of this table's columns as defined in the user's app setting
            TableSetting setup = _mainVM.Settings.MarkDataSettings.Tables
                .Where(IsSetupByName)
                .FirstOrDefault();
            
            if (setup == null)
            {
                _logger.Error("Unable to locate setup for table to update: " + _selectedTableName);
                _mainVM.DisplayMessage("Unable to locate setup for table to update: " + _selectedTableName);
                return;
            }

            // Load the range for the worksheet pointed at by the filename
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook book = application.Workbooks.Open(filename);
            Microsoft.Office.Interop.Excel.Worksheet worksheet = book.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;

            // Get the importable table's size (the range may be the size of the entire worksheet)
            int rowCount = range.Rows.Count;
            int colCount = range.Columns.Count;

            // Get the cell values
            object[,] values = range.Value2 as object[,];

            // Clear the table rows from the doc
            table.Rows.Clear();

            // Iterate the the rows of the importable table (row and col indeces begin at 1)
            for (int rowIndex = 2; rowIndex <= rowCount; rowIndex++)
            {
                XcRow dbRow = new XcRow();
                
                // Iterate the the columns of the importable table (row and col indeces begin at 1)
                for (int colIndex = 1; colIndex <= colCount; colIndex++)
                {
                    // Get the header from the cell
                    object importedHeaderObject = values[1, colIndex];
                    if (importedHeaderObject == null)
                    {
                        break;
                    }

                    string importedHeader = importedHeaderObject.ToString();

                    // Get the cell's value
                    object valueObject = values[rowIndex, colIndex];
                    string value = null;
                    if (valueObject != null)
                    {
                        value = valueObject.ToString();
                    }

                    // If the cell is the mark number then this is the unique key
                    if (importedHeader == MARK_NUMBER)
                    {
                        dbRow.Key = value;                        
                    }
                    else // Not the mark number, so a regular cell
                    {
                        // Get the cell type
                        ColumnSetting columnSetup = setup.Columns
                            .Where(a => a.Name == importedHeader)
                            .FirstOrDefault();
                        string columnType = "Text";
                        if (columnSetup!= null) columnType = columnSetup.ColumnType;

                        // Create the cell
                        XcCell dbCell = new XcCell(importedHeader, columnType, value);

                        // Add the cell to the document row
                        dbRow.Cells.Add(dbCell);
                    }
                }

                // Add the row to the document table
                table.Rows.Add(dbRow);
            }

            // Reload the tool's data view from the doc
            LoadData(doc);
        }

        /// <summary>
        /// Determines whether the table is the currently selected table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        private bool IsTableByName(XcTable table)
        {
            return (table.TableName == _selectedTableName);
        }

        /// <summary>
        /// Determines whether the table setup belongs to the currently selected table.
        /// </summary>
        /// <param name="setup">The table setup.</param>
        /// <returns></returns>
        private bool IsSetupByName(TableSetting setup)
        {
            return (setup.Name == _selectedTableName);
        }
    }
}
