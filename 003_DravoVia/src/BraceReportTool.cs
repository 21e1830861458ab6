/*
 * Builds two bracing takeoff reports from the active document's tree and shows them in a data grid
 * whose columns are rebuilt for whichever report is selected. OnStart creates the window,
 * generates a per-folder totals report and a running maximum quantity report, and stores them
 * under keys 0 and 1. Both reports rely on AnalyzeBrace to turn each brace entity into a name plus
 * footing, heading and extension part counts. Setting SelectedReport rebuilds the grid from the
 * stored rows, and Export uses that by switching reports while it writes each one to its own Excel
 * sheet. OnStart must run before SelectedReport is set or Export is called, because both read the
 * window and the stored reports.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DravoVia.Core;
using DravoVia.UI;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using System.Runtime;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Media;
using DravoVia.Laser;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Media.Media3D;

namespace DravoVia
{
    /// <summary>
    /// Tool view model that is also the window's DataContext, so the grid binds to DisplayReport
    /// and the progress properties through the change notifications raised below.
    /// </summary>
    public class BraceReportTool : ToolBase
    {
        private bool _progressIndeterminate;
        private float _progress = 0f;
        private int _selectedReport;
        private string _progressString = "";
        private Visibility _progressBarVisibility = Visibility.Collapsed;
        /// <summary>
        /// Generated rows per report: key 0 holds the totals report and key 1 the maximum quantity
        /// report; filled by OnStart and emptied by OnClose.
        /// </summary>
        private Dictionary<int, List<BraceReportTableItem>> _reports = new Dictionary<int, List<BraceReportTableItem>>();
        /// <summary>
        /// Created in OnStart and set to null in OnClose; UpdateReportVisuals and ExportWorksheet
        /// both reach into its grid, so they only work while the tool is open.
        /// </summary>
        private BraceReportWindow _window;
        private readonly ObservableCollection<BraceReportTableItem> _displayReport = new ObservableCollection<BraceReportTableItem>();
        public ObservableCollection<BraceReportTableItem> DisplayReport { get { return _displayReport; } }
        /// <summary>
        /// Index into _reports; the setter rebuilds the grid every time it is assigned, even when
        /// the value does not change, and the value must be a key already present in _reports.
        /// </summary>
        public int SelectedReport
        {
            get { return _selectedReport; }
            set
            {
                _selectedReport = value;
                UpdateReportVisuals();
                FirePropertyChanged(nameof(SelectedReport));
            }
        }
        public bool IsProgressIndeterminate
        {
            get { return _progressIndeterminate; }
            set
            {
                _progressIndeterminate = value;
                FirePropertyChanged(nameof(IsProgressIndeterminate));
            }
        }
        public float Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                FirePropertyChanged(nameof(Progress));
            }
        }
        public string ProgressString
        {
            get { return _progressString; }
            set
            {
                _progressString = value;
                FirePropertyChanged(nameof(ProgressString));
            }
        }
        public Visibility ProgressBarVisibility
        {
            get { return _progressBarVisibility; }
            set
            {
                _progressBarVisibility = value;
                FirePropertyChanged(nameof(ProgressBarVisibility));
            }
        }
        public Command ExportCommand { get; set; }
        public BraceReportTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Community, eDocType.AF_ASDBuild, eTreeStyle.AF, "Bracing Takeoff", eCommandLocation.BracingRibbon, eCyteRelRequirements.None) 
        {
            ExportCommand = Command.CreateNew(Export, "Export");
        }
        /// <summary>
        /// Writes the totals report and the max quantity report to two sheets of a new workbook,
        /// then shows Excel with the first sheet selected.
        /// </summary>
        private void Export()
        {
            try
            {
                var excelApp = new Microsoft.Office.Interop.Excel.Application();
                Workbook workbook = excelApp.Workbooks.Add(Type.Missing);
                Worksheet sheet1 = excelApp.ActiveSheet as Worksheet;

                if (sheet1 == null)
                    return;

                // ExportWorksheet copies what the grid currently shows, so the user's selection is
                // saved here, each report is selected in turn to rebuild the grid and
                // DisplayReport, and the selection is put back afterwards.
                int sr = SelectedReport;

                SelectedReport = 0;
                sheet1.Name = "Totals";
                ExportWorksheet(sheet1);

                // The new sheet is added after the first one so that the tab order matches the
                // report keys.
                Worksheet sheet2 = excelApp.Sheets.Add(Type.Missing, sheet1, Type.Missing, Type.Missing);
                SelectedReport = 1;
                sheet2.Name = "Max Qty";
                ExportWorksheet(sheet2);

                SelectedReport = sr;
                excelApp.ActiveWorkbook.Sheets[1].Select();
                excelApp.Visible = true;
            }
            catch (Exception ex)
            {
                // Any interop failure is rethrown as a general exception carrying only the
                // original message.
                throw new Exception("An error occured trying to export data to excel. \r\nError: " + ex.Message);
            }
        }
        /// <summary>
        /// Copies the grid's current headers to row 1 and then one row per displayed item, with the
        /// row key in the first column and the item's count for each remaining header after it.
        /// </summary>
        private void ExportWorksheet(Worksheet sheet)
        {
            int j = 1;
            var onlyNameColumns = new List<string>();

            foreach (DataGridColumn col in _window.BraceReportDataGrid.Columns)
            {
                var name = col.Header.ToString();

                sheet.Cells[1, j] = name;

                // Every header except "Row Key" is treated as a key into each item's Columns
                // dictionary; the row key itself is written separately for every row.
                if (name != "Row Key")
                    onlyNameColumns.Add(name);

                j++;
            }

            (sheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range).EntireRow.Font.Bold = true;

            int i = 2;
            foreach (BraceReportTableItem item in DisplayReport)
            {
                j = 1;
                sheet.Cells[i, j] = item.RowKey;
                j++;

                foreach (string column in onlyNameColumns)
                {
                    // This lookup succeeds because UpdateReportVisuals has given every row of the
                    // report a value, at least 0, for each column header.
                    sheet.Cells[i, j] = item.Columns[column];
                    j++;
                }
                i++;
            }

            sheet.UsedRange.Columns.AutoFit();
        }

        /// <summary>
        /// Opens the window and generates both reports; if either report cannot be built the tool
        /// is deactivated before any report is shown.
        /// </summary>
        protected override void OnStart()
        {
            _window = new BraceReportWindow();
            GraphicsOptionsManager.ApplyTheme(_window);
            _window.DataContext = this;
            this.Window = _window;

            // A null totals result means the tree has no piece folder with bracing beneath it,
            // which is the only case that shows the user a message.
            var totalsRows = GenerateTotalsReport();
            if (totalsRows == null)
            {
                this._mainVM.DisplayMessage("There are no diagonal bracing items that can be read for a bracing takeoff report. \r\nTo use this feature, your Contoso data list must be selected.");
                this.IsActive = false;
                return;
            }
            else
            {
                _reports.Add(0, totalsRows);
            }

            // The max quantity report returns null when no brace folders are found, or when the
            // first matching entity in tree order is not a folder; the tool then closes without a
            // message.
            var maxQtyRows = GenerateMaxQtyReport();
            if (maxQtyRows == null)
            {
                this.IsActive = false;
                return;
            }
            else
            {
                _reports.Add(1, maxQtyRows);
            }

            SelectedReport = 0; //causes report visuals to update
        }
        /// <summary>
        /// Clearing _reports lets a later OnStart add keys 0 and 1 again.
        /// </summary>
        protected override void OnClose()
        {
            DisplayReport.Clear();
            _reports.Clear();
            _window = null;
        }
        /// <summary>
        /// Rebuilds the grid for the selected report: drops the generated columns, makes every row
        /// share the same set of keys, adds one sorted column per key and refills DisplayReport.
        /// </summary>
        private void UpdateReportVisuals()
        {
            DisplayReport.Clear();

            //FIRST REMOVE COLUMNS
            int x = 1;
            // Columns are always removed at index 1, which shifts the rest down, so the loop ends
            // with only the first column left; that column is kept for the row key.
            while(x < _window.BraceReportDataGrid.Columns.Count)
            {
                _window.BraceReportDataGrid.Columns.RemoveAt(x);
            }

            //ADD MISSING COLUMN VALUES SO ALL ARE VISIBLE
            var allColumns = new HashSet<string>();

            foreach (var row in _reports[SelectedReport])
            {
                foreach (var key in row.Columns.Keys)
                {
                    if (!allColumns.Contains(key))
                        allColumns.Add(key);
                }
            }

            // Missing keys are stored as 0 in the report's own rows, so the padding stays after
            // switching reports, and exported cells are 0 instead of lookups that fail.
            foreach (var row in _reports[SelectedReport])
            {
                foreach (var key in allColumns)
                {
                    if (!row.Columns.ContainsKey(key))
                        row.Columns.Add(key, 0);
                }
            }

            //POPULATE COLUMNS
            foreach (var column in allColumns.OrderBy(c => c, new AlphanumComparator()))
            {
                var newColumn = new DataGridTemplateColumn();
                newColumn.Header = column;
                newColumn.IsReadOnly = true;

                Binding binding = new Binding();
                // Binds through the Columns indexer, so each cell shows the row's count for this
                // column's key.
                binding.Path = new System.Windows.PropertyPath("Columns[" + column + "]");

                // A borderless, transparent, read-only TextBox is used as the cell so that the
                // value can be selected but not edited.
                FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBox));
                textBlockFactory.SetValue(System.Windows.Controls.TextBox.TextProperty, binding);
                textBlockFactory.SetValue(TextBoxBase.IsReadOnlyProperty, true);
                textBlockFactory.SetValue(TextBoxBase.IsReadOnlyCaretVisibleProperty, false);
                textBlockFactory.SetValue(Control.BorderThicknessProperty, new Thickness(0));
                textBlockFactory.SetValue(Control.BackgroundProperty, Brushes.Transparent);
                textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

                DataTemplate cellTemplateBox = new DataTemplate();
                cellTemplateBox.VisualTree = textBlockFactory;
                newColumn.CellTemplate = cellTemplateBox;

                _window.BraceReportDataGrid.Columns.Add(newColumn);
            }

            //ADD ACTUAL DATA ROWS
            foreach (BraceReportTableItem row in _reports[SelectedReport])
            {
                DisplayReport.Add(row);
            }

            FirePropertyChanged("DisplayReport");
        }
        /// <summary>
        /// Walks the brace folders in tree order like a timeline and, for each folder, records the
        /// highest number of each brace and part in place at once, with braces added and removed at
        /// the steps their linked entities point to.
        /// </summary>
        private List<BraceReportTableItem> GenerateMaxQtyReport()
        {
            var flatRoot = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();
            // Keeps brace folders and the direct children of brace folders, in the order
            // GetFlatTreeItems returns them; their positions in this list are the timeline steps.
            var allBracing = flatRoot.Where(x => (x.Parent != null && x.Parent.ImgSource == Bitmaps.BraceFolderImgPath) || x.ImgSource == Bitmaps.BraceFolderImgPath).ToList();

            if (allBracing.Count == 0 || allBracing[0].ImgSource != Bitmaps.BraceFolderImgPath)
                return null;

            //create 'order within report' map
            var mapping = new Dictionary<Guid, int>();
            for (int i = 0; i < allBracing.Count; i++)
            {
                mapping.Add(allBracing[i].Guid, i);
            }

            //Gather all brace analysis items from each bracing folder
            var flatBracing = flatRoot.Where(x => BracingManager.IsBrace(x)).ToList();
            var bracingAnalyses = new List<BraceAnalysisItem>();

            foreach (var br in flatBracing)
            {
                BraceAnalysisItem item = this.AnalyzeBrace(br);

                //get correct order for addition and removal of columns
                if (item.RemoveAfterGuid != null && mapping.ContainsKey(item.RemoveAfterGuid.Value)) //remove
                {
                    item.RemoveAfterIndex = mapping[item.RemoveAfterGuid.Value];
                }
                if (item.AddAfterGuid != null && mapping.ContainsKey(item.AddAfterGuid.Value)) //add
                {
                    item.AddAfterIndex = mapping[item.AddAfterGuid.Value];
                }
                else if(item.AddAfterGuid == null && mapping.ContainsKey(br.Parent.Guid))
                {
                    item.AddAfterIndex = mapping[br.Parent.Guid];
                }

                // A removal that falls before the brace's add step is dropped, so that brace is
                // only added and never taken away again.
                if (item.RemoveAfterIndex > -1 && item.RemoveAfterIndex < item.AddAfterIndex) //cannot remove a column if it was added in the same step
                    item.RemoveAfterIndex = -1;

                bracingAnalyses.Add(item);
            }

            //Generate maxQty report
            var rows = new List<BraceReportTableItem>(){ };

            // workingRow holds the running count at the current step; lastRow holds the per-key
            // maximum seen since the current folder started and becomes that folder's report row.
            BraceReportTableItem lastRow = null;
            BraceReportTableItem workingRow = null;
            for (int i = 0; i < allBracing.Count; i++)
            {
                XcEntity brace = allBracing[i];

                //Generate working & last row based on bracing
                if (brace.ImgSource == Bitmaps.BraceFolderImgPath)
                {
                    if (lastRow != null)
                    {
                        rows.Add(lastRow);
                    }

                    BraceReportTableItem newRow = new BraceReportTableItem();
                    // Row key is "parent | folder", for example "Phase 1 | Level A".
                    newRow.RowKey = brace.Parent.TreeName + " | " + brace.TreeName;
                    if (workingRow != null)
                    {
                        foreach (var kvp in workingRow.Columns)
                        {
                            newRow.Columns.Add(kvp.Key, kvp.Value);
                        }
                    }
                    workingRow = newRow;
                    lastRow = new BraceReportTableItem { RowKey = workingRow.RowKey };
                }

                // Both lists are built before any changes, so at each step all additions are
                // applied before all removals.
                List<BraceAnalysisItem> addList = bracingAnalyses.Where(x => x.AddAfterIndex == i).ToList();
                List<BraceAnalysisItem> removeList = bracingAnalyses.Where(x => x.RemoveAfterIndex == i).ToList();

                foreach (var brItem in addList)
                {
                    if (workingRow.Columns.ContainsKey(brItem.Name))
                    { workingRow.Columns[brItem.Name] += 1; }
                    else 
                    { workingRow.Columns.Add(brItem.Name, 1); }

                    // "X" is the default AnalyzeBrace uses when an end connection or angle is
                    // absent, so neither it nor an empty value becomes a column.
                    if (brItem.Footing != "" && brItem.Footing != "X")
                    {
                        if (workingRow.Columns.ContainsKey(brItem.Footing))
                        { workingRow.Columns[brItem.Footing] += brItem.FootingQuantity; }
                        else
                        { workingRow.Columns[brItem.Footing] = brItem.FootingQuantity; }
                    }
                    if (brItem.Heading != "" && brItem.Heading != "X")
                    {
                        if (workingRow.Columns.ContainsKey(brItem.Heading))
                        { workingRow.Columns[brItem.Heading] += brItem.HeadingQuantity; }
                        else
                        { workingRow.Columns[brItem.Heading] = brItem.HeadingQuantity; }
                    }
                    if (brItem.Extension != "" && brItem.Extension != "X")
                    {
                        if (workingRow.Columns.ContainsKey(brItem.Extension))
                        { workingRow.Columns[brItem.Extension] += brItem.ExtensionQuantity; }
                        else
                        { workingRow.Columns[brItem.Extension] = brItem.ExtensionQuantity; }
                    }
                }

                // Removals subtract exactly what the matching addition put in, so a brace added at
                // step 0 twice and removed once at step 2 gives the row for step 2's folder a
                // count of 1 and step 0's folder a count of 2.
                foreach (var brItem in removeList)
                {
                    workingRow.Columns[brItem.Name] -= 1;
                    if (brItem.Footing != "" && brItem.Footing != "X")
                        workingRow.Columns[brItem.Footing] -= brItem.FootingQuantity;
                    if(brItem.Heading != "" && brItem.Heading != "X")
                        workingRow.Columns[brItem.Heading] -= brItem.HeadingQuantity;
                    if (brItem.Extension != "" && brItem.Extension != "X")
                        workingRow.Columns[brItem.Extension] -= brItem.ExtensionQuantity;
                }

                // Each key in lastRow keeps the largest value it has had in this folder, so a
                // brace added and removed within one folder's range still shows up in that
                // folder's row.
                foreach (var kvp in workingRow.Columns)
                {
                    if (lastRow.Columns.ContainsKey(kvp.Key))
                    {
                        if (lastRow.Columns[kvp.Key] < workingRow.Columns[kvp.Key])
                            lastRow.Columns[kvp.Key] = workingRow.Columns[kvp.Key];
                    }
                    else
                    {
                        lastRow.Columns.Add(kvp.Key, kvp.Value);
                    }
                }
            }
            // The last folder's row is never stored inside the loop, so it is appended here.
            if (lastRow != null && !rows.Contains(lastRow))
                rows.Add(lastRow);

            return rows;
        }
        /// <summary>
        /// Builds one row for each bracing folder directly under a top-level piece folder, counting
        /// the braces in all of its descendants by name together with their footing, heading and
        /// extension parts; returns null when there is no row.
        /// </summary>
        private List<BraceReportTableItem> GenerateTotalsReport()
        {
            // Only top-level tree items are examined here, unlike the max quantity report which
            // walks the whole flattened tree.
            var flatRoot = _mainVM.ActiveDoc.ActiveTree.Items.Where(x => x.ImgSource == Bitmaps.PieceFolderImgPath).ToList();

            if (flatRoot.Count == 0)
                return null;

            var rows = new List<BraceReportTableItem>();
            foreach (var folder in flatRoot)
            {
                var bracingFolders = folder.Children.Where(x => x.ImgSource == Bitmaps.BringFolderImgPath).ToList();

                if (bracingFolders.Count == 0)
                    continue;

                foreach (var brac in bracingFolders)
                {
                    var row = new BraceReportTableItem();

                    // Row key is "piece folder: bracing folder", for example "Tower 1: North".
                    row.RowKey = folder.TreeName + ": " + brac.TreeName;

                    foreach (var br in brac.GetAllChildren().Where(x => BracingManager.IsBrace(x)))
                    {
                        BraceAnalysisItem item = this.AnalyzeBrace(br);

                        // Each brace adds 1 to its own name's column and adds its part quantities
                        // to the part columns, so a brace with an overlap footing adds 2 to the
                        // "OVERLAP" column.
                        if (!string.IsNullOrEmpty(item.Name))
                            if (!row.Columns.ContainsKey(item.Name)) { row.Columns[item.Name] = 1; } else { row.Columns[item.Name]++; }

                        if (!string.IsNullOrEmpty(item.Footing) && item.Footing != "X")
                            if (!row.Columns.ContainsKey(item.Footing)) { row.Columns[item.Footing] = item.FootingQuantity; } else { row.Columns[item.Footing] = row.Columns[item.Footing] + item.FootingQuantity; }

                        if (!string.IsNullOrEmpty(item.Heading) && item.Heading != "X")
                            if (!row.Columns.ContainsKey(item.Heading)) { row.Columns[item.Heading] = item.HeadingQuantity; } else { row.Columns[item.Heading] = row.Columns[item.Heading] + item.HeadingQuantity; }

                        if (!string.IsNullOrEmpty(item.Extension) && item.Extension != "X")
                            if (!row.Columns.ContainsKey(item.Extension)) { row.Columns[item.Extension] = item.ExtensionQuantity; } else { row.Columns[item.Extension] = row.Columns[item.Extension] + item.ExtensionQuantity; }
                    }
                    rows.Add(row);
                }
            }

            if (rows.Count > 0)
                return rows;

            return null;
        }
        /// <summary>
        /// Reads a brace entity's custom data into an analysis item; every text value is
        /// upper-cased and trimmed, and missing end connections or angle default to "X" with a
        /// quantity of 1.
        /// </summary>
        public BraceAnalysisItem AnalyzeBrace(XcEntity ent)
        {
            // The name comes from the upper-cased image source with the brace folder path text
            // removed; the "Id" value is used instead when nothing is left.
            string newName = ent.ImgSource.ToUpper().Replace(Bitmaps.BraceFolderImgPath, "");
            string oldID = string.Empty;
            string description = string.Empty;
            string footing = "X";
            int footingQty = 1;
            string heading = "X";
            string extension = "X";
            int headingQty = 1;
            int extentionQty = 1;

            if (ent.CustomData.ContainsKey("Id"))
            {
                oldID = ent.CustomData["Id"].ToUpper();
            }
            if (ent.CustomData.ContainsKey("Member Mark"))
            {
                description = ent.CustomData["Member Mark"].ToUpper();
            }
            if (ent.CustomData.ContainsKey("End Connect 1"))
            {
                footing = ent.CustomData["End Connect 1"].ToUpper();
            }
            if (ent.CustomData.ContainsKey("End Connect 2"))
            {
                heading = ent.CustomData["End Connect 2"].ToUpper();
            }
            if (ent.CustomData.ContainsKey("Angle"))
            {
                extension = ent.CustomData["Angle"].ToUpper();
            }

            // A first end connection starting with "2-" or "DOUBLE", for example "2-BOLT", is
            // counted as 2 of a shared "OVERLAP" part instead of its own name.
            if (footing.StartsWith("2-") || footing.StartsWith("DOUBLE"))
            {
                footing = "OVERLAP";
                footingQty = 2;
            }

            if (string.IsNullOrEmpty(newName))
                newName = oldID;

            BraceAnalysisItem item = new BraceAnalysisItem()
            {
                Name = newName.Trim(),
                Type = oldID.Trim(),
                Description = description.Trim(),
                Footing = footing.Trim(),
                Heading = heading.Trim(),
                Extension = extension.Trim(),
                FootingQuantity = footingQty,
                HeadingQuantity = headingQty,
                ExtensionQuantity = extentionQty
            };

            // Only entities with exactly two links get timeline positions: the first link marks
            // the step after which the brace is removed, the second the step after which it is
            // added.
            if (ent.LinkedEntities.Count == 2)
            {
                if (ent.LinkedEntities[0] != null)
                    item.RemoveAfterGuid = ent.LinkedEntities[0].Guid;
                if (ent.LinkedEntities[1] != null)
                    item.AddAfterGuid = ent.LinkedEntities[1].Guid;
            }

            return item;
        }
    }
}
