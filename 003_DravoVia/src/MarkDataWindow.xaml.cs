using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MarkDataWindow.xaml
    /// </summary>
    public partial class MarkDataWindow : Window {
        #region Private Members

        /// <summary>
        /// Shared with the XAML bindings as data context; every handler below reads table state,
        /// rules and colours from it.
        /// </summary>
        private MarkDataTool markDataTool;

        #endregion

        /// <summary>
        /// The filter control is pointed at the grid here, so it works on the same rows the grid
        /// shows.
        /// </summary>
        public MarkDataWindow(MarkDataTool tool) {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            markDataTool = tool;

            // set data context
            DataContext = markDataTool;

            // set datagrid for filter
            filter.GridControl = MarkDataGrid;
        }

        /// <summary>
        /// The current cell is reset to an empty DataGridCellInfo before AcceptChanges is called on
        /// the underlying table, which marks all row changes as accepted; the assignment to the
        /// unused local has no effect on this.
        /// </summary>
        void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (markDataTool != null) {
                if (markDataTool.DataView != null) {
                    DataGridCellInfo cell = MarkDataGrid.CurrentCell;
                    MarkDataGrid.CurrentCell = new DataGridCellInfo();
                    markDataTool.DataView.Table.AcceptChanges();
                }
            }
        }

        void OnWindowClosed(object sender, EventArgs e) {
            markDataTool.IsActive = false;
        }

        void OnCloseButtonClicked(object sender, RoutedEventArgs e) {
            markDataTool.IsActive = false;
        }

        /// <summary>
        /// Runs once for each generated column and swaps the default column for one matching the
        /// type the tool reports for that property; columns of any other type keep the generated
        /// column.
        /// </summary>
        void OnSetAutoGrowColumn(object sender, DataGridAutoGeneratingColumnEventArgs e) {

            if (e.PropertyName.Equals("Id")) {
                // hide ID column as DataView adds it by default
                e.Column.Visibility = Visibility.Hidden;
            }
            else if (markDataTool.GetColumnType(e.PropertyName) == DravoVia.Geometry.eTableColumnType.Username) {
                // Username columns become combo boxes offering the tool's username list, with the
                // chosen value written back to the row field of the same name.
                DataGridComboBoxColumn filterColumn = new DataGridComboBoxColumn();
                filterColumn.Header = e.Column.Header.ToString();
                filterColumn.ItemsSource = markDataTool.Usernames;
                filterColumn.SelectedValueBinding = new Binding(e.PropertyName);
                e.Column = filterColumn;       //Sets the comboBox to the column we have chosen
            }
            else if (markDataTool.GetColumnType(e.PropertyName) == DravoVia.Geometry.eTableColumnType.Date) {
                // Date columns show the value as read-only text and switch to a DatePicker only
                // while the cell is being edited.
                DataGridTemplateColumn column = new DataGridTemplateColumn();
                column.Header = e.Column.Header;

                FrameworkElementFactory tf = new FrameworkElementFactory(typeof(TextBlock));
                var bind = new Binding(e.PropertyName);
                bind.Mode = BindingMode.OneWay;
                // The standard "d" format shows the short date of the current culture, without the
                // time part.
                bind.StringFormat = "d";
                tf.SetValue(TextBlock.TextProperty, bind);
                DataTemplate template = new DataTemplate();
                template.VisualTree = tf;
                column.CellTemplate = template;

                FrameworkElementFactory ef = new FrameworkElementFactory(typeof(DatePicker));
                var editbind = new Binding(e.PropertyName);
                editbind.Mode = BindingMode.TwoWay;
                // PropertyChanged pushes the picked date into the row at once instead of waiting
                // for the cell to lose focus.
                editbind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                ef.SetValue(DatePicker.SelectedDateProperty, editbind);
                DataTemplate editTemplate = new DataTemplate();
                editTemplate.VisualTree = ef;
                column.CellEditingTemplate = editTemplate;

                e.Column = column;
            } else if (markDataTool.GetColumnType(e.PropertyName) == DravoVia.Geometry.eTableColumnType.Bool) {
                // Bool columns use a centred CheckBox as the normal cell template, so the box can
                // be toggled without entering edit mode.
                DataGridTemplateColumn column = new DataGridTemplateColumn();

                column.Header = e.Column.Header.ToString();
                var bind = new Binding(e.PropertyName);
                // A null source value is shown as an unchecked box instead of an indeterminate
                // one.
                bind.TargetNullValue = false;
                bind.Mode = BindingMode.TwoWay;
                bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                
                FrameworkElementFactory checkbox = new FrameworkElementFactory(typeof(CheckBox));
                checkbox.SetValue(CheckBox.IsCheckedProperty, bind);
                checkbox.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                checkbox.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);

                
                DataTemplate editTemplate = new DataTemplate();
                editTemplate.VisualTree = checkbox;
                column.CellTemplate = editTemplate;
                e.Column = column;
            }
        }

        /// <summary>
        /// Looks for the first row whose second field, compared as text, equals markNumber, then
        /// selects it and scrolls it into view; rows with fewer than two fields are skipped and
        /// nothing changes when no row matches.
        /// </summary>
        public void SelectMarkNumber(string markNumber) {
            foreach (DataRowView rowView in MarkDataGrid.Items) {
                DataRow row = rowView.Row;
                if (row.ItemArray.Length > 1) {
                    if (row.ItemArray[1].ToString() == markNumber) {
                        MarkDataGrid.SelectedItem = rowView;
                        MarkDataGrid.ScrollIntoView(rowView);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copy step: takes exactly one selected cell and stores its row value and column header
        /// for OnPasteCell; it also returns quietly when the cell's row has no generated container.
        /// </summary>
        void OnSetCell(object sender, RoutedEventArgs e) {

            // check only one cell is selected
            if (MarkDataGrid.SelectedCells.Count < 1) {
                return;
            }
            else if (MarkDataGrid.SelectedCells.Count > 1) {
                MainWindowViewModel.Instance.DisplayMessage("Can only apply copy and paste to one cell. Use shortcuts to paste to multiple cells.");
                return;
            }

            // get column and row of cell
            DataGridCellInfo col = MarkDataGrid.SelectedCells[0];
            DataGridColumn? column = col.Column;
            if (column == null) {
                return;
            }
            DataRowView? datarow = col.Item as DataRowView;
            if (datarow == null) {
                return;
            }
            DataGridRow? row = MarkDataGrid.ItemContainerGenerator.ContainerFromItem(datarow) as DataGridRow;
            if (row == null) {
                return;
            }

            // The column header doubles as the DataTable column name, so headers must match the
            // table's column names for the lookup to work.
            string header = column.Header.ToString();

            storedValue = datarow.Row[header];
            copiedCol = header;
        }

        /// <summary>
        /// Set only by OnSetCell and read by OnPasteCell; both stay null until the first copy, so a
        /// paste before any copy changes nothing.
        /// </summary>
        private object storedValue;
        private string copiedCol;

        /// <summary>
        /// Writes the stored value into every selected cell whose column is editable and has the
        /// same header as the copied one.
        /// </summary>
        void OnPasteCell(object sender, RoutedEventArgs e) {

            foreach (DataGridCellInfo col in MarkDataGrid.SelectedCells) {
                // get column and row of cell
                DataGridColumn? column = col.Column;
                if (column == null) {
                    continue;
                }
                DataRowView? datarow = col.Item as DataRowView;
                if (datarow == null) {
                    continue;
                }
                DataGridRow? row = MarkDataGrid.ItemContainerGenerator.ContainerFromItem(datarow) as DataGridRow;

                string header = column.Header.ToString();

                // For example, after copying from "Status", selecting three Status cells and one
                // Date cell updates only the three Status cells.
                if (markDataTool.IsEditable(header) && copiedCol==header) {
                    datarow.Row[header] = storedValue;
                    // ContainerFromItem gives null for rows without a generated container, such as
                    // rows scrolled out of view under virtualization; those still get the value
                    // but keep their old background.
                    if (row != null) {
                        SetCellBackground(MarkDataGrid, row);
                    }
                }
            }
        }

        /// <summary>
        /// Works on the current cell, not the whole selection, and resets it to the tool's default
        /// value for that column when the column is editable.
        /// </summary>
        void OnClearCellClicked(object sender, RoutedEventArgs e) {
            // get column and row of cell
            DataGridCellInfo col = MarkDataGrid.CurrentCell;
            DataGridColumn? column = col.Column;
            if (column == null) {
                return;
            }
            DataRowView? datarow = col.Item as DataRowView;
            if (datarow == null) {
                return;
            }
            DataGridRow? row = MarkDataGrid.ItemContainerGenerator.ContainerFromItem(datarow) as DataGridRow;
            if (row == null) {
                return;
            }

            string header = column.Header.ToString();
            if (markDataTool.IsEditable(header)) {
                DataColumn? datacol = null;
                // The loop does not stop at the first match, so if two columns shared a name the
                // last one would be used.
                foreach (DataColumn dataCol in markDataTool.DataView.Table.Columns) {
                    if (dataCol.ColumnName == header)
                        datacol = dataCol;
                }
                if (datacol == null) {
                    return;
                }

                datarow.Row[header] = markDataTool.GetColumnDefaultValue(datacol);
                SetCellBackground(MarkDataGrid, row);
            }
        }

        /// <summary>
        /// Recolours the whole row, since a cell's colour may depend on other values in the same
        /// row.
        /// </summary>
        void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e) {
            SetCellBackground(MarkDataGrid, e.Row);
        }

        /// <summary>
        /// Handler for a loaded DataGridCell, giving each cell its colour as soon as it appears,
        /// including rows realised while scrolling.
        /// </summary>
        void OnLoadCell(object sender, RoutedEventArgs e) {

            // get cell and set background
            DataGridCell? cell = sender as DataGridCell;
            if (cell == null) {
                return;
            }
            FrameworkElement? element = cell.Content as FrameworkElement;
            if (element == null) {
                return;
            }
            SetCellBackground(cell, element);
        }

        /// <summary>
        /// Row overload: for each column it takes the cell content in this row, and only where that
        /// content sits directly inside a DataGridCell is the cell recoloured.
        /// </summary>
        void SetCellBackground(DataGrid grid, DataGridRow row) {
            foreach (DataGridColumn? column in grid.Columns) {
                FrameworkElement? cell = column.GetCellContent(row);
                if (cell == null)
                    continue;
                if (cell.Parent is not DataGridCell)
                    continue;
                DataGridCell? dataGridCell = cell.Parent as DataGridCell;

                if (dataGridCell != null) {
                    SetCellBackground(dataGridCell, cell);
                }
            }
        }

        /// <summary>
        /// Cell overload: reads the displayed value from the content element as text and asks the
        /// tool for a colour from the table name, header, value and row.
        /// </summary>
        void SetCellBackground(DataGridCell cell, FrameworkElement element) {

            // get value of item
            string tabname = markDataTool.SelectedTableName;
            string header = cell.Column.Header.ToString();
            string? cellValue = null;

            if (element == null) {
                return;
            }

            // Each supported control gives its text; an unsupported element, an empty combo
            // selection or an indeterminate checkbox leaves cellValue null, and the tool is still
            // asked for a colour.
            if (element is TextBlock) {
                cellValue = (element as TextBlock).Text;
            }
            else if (element is TextBox) {
                cellValue = (element as TextBox).Text;
            }
            else if (element is ComboBox) {
                ComboBox combo = element as ComboBox;
                if (combo.SelectedItem != null) {
                    cellValue = combo.SelectedItem.ToString();
                }
            }
            else if (element is DatePicker) {
                DatePicker dateBox = element as DatePicker;
                if (dateBox != null) {
                    // SelectedDate is nullable, so an empty picker gives an empty string here
                    // rather than null.
                    cellValue = dateBox.SelectedDate.ToString();
                }
            }
            else if (element is CheckBox) {
                CheckBox? checkbox = element as CheckBox;
                if (checkbox != null) {
                    if (checkbox.IsChecked.HasValue) {
                        cellValue = checkbox.IsChecked.Value.ToString();
                    }
                }
            }
            else if (element is ContentPresenter) {
                ContentPresenter? cp = element as ContentPresenter;
                if (VisualTreeHelper.GetChildrenCount(cp)> 0) {
                    FrameworkElement? fe = VisualTreeHelper.GetChild(cp, 0) as FrameworkElement;
                    SetCellBackground(cell, fe);
                    return;
                }
            }

            DataRowView? datarowView = cell.DataContext as DataRowView;
            if (datarowView == null) {
                return;
            }
            DataRow? datarow = datarowView.Row;
            if (datarow == null) {
                return;
            }
            // A null colour means no rule applies, and clearing the local value lets the grid's
            // own style show again instead of leaving an old colour.
            Color? cellColor = markDataTool.GetCellColor(tabname, header, cellValue, datarow);
            if (!cellColor.HasValue) {
                cell.ClearValue(DataGridCell.BackgroundProperty);
            }
            else {
                cell.Background = new SolidColorBrush(cellColor.Value);
            }
        }


        /// <summary>
        /// Ctrl+C and Ctrl+V with either Ctrl key reuse the copy and paste handlers, which read the
        /// selection and ignore both arguments.
        /// </summary>
        void OnCellKeyDown(object sender, KeyEventArgs e) {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {

                if(e.Key == Key.C) {
                    OnSetCell(null, null);
                }
                else if(e.Key == Key.V) {
                    OnPasteCell(null, null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tool's SelectedRows from the selected cells, adding each row once however
        /// many of its cells are selected.
        /// </summary>
        private void OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e) {
            markDataTool.SelectedRows.Clear();
            foreach (DataGridCellInfo datagridCell in MarkDataGrid.SelectedCells) {
                DataRowView datarowView = datagridCell.Item as DataRowView;
                if(datarowView != null) {
                    if (!markDataTool.SelectedRows.Contains(datarowView)) {
                        markDataTool.SelectedRows.Add(datarowView);

                    }
                }
            }
        }
    }
}
