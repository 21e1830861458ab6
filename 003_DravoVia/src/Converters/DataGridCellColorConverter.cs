/*
 * Chooses a background for a data grid cell from the mark data settings. It reads the cell's
 * column header and value from its DataRowView row, then asks the settings for a color for the
 * mark data tool's current table. When no color is configured, the cell's existing background is
 * returned; a found color is returned in its string form.
 */
using System;
using System.Data;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace DravoVia.Converters
{
    public class DataGridCellColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            DataGridCell? cell = value as DataGridCell;
            // A value that is not a DataGridCell yields white.
            if (cell == null)
                return System.Windows.Media.Colors.White;


            var vm = MainWindowViewModel.Instance;
            if (vm == null )
                return cell.Background;
            MarkDataTool? tool = vm.Tools["C8E0"] as MarkDataTool;
            string? currentTable = tool!.SelectedTableName;

            
            if (cell.DataContext is not DataRowView rowView)
                return cell.Background;

            string columnHeader = cell.Column.Header.ToString()!;
            // The header text is used as the column name in the row, so headers must match the
            // DataTable's column names.
            string? cellValue = rowView.Row[columnHeader]?.ToString();

            Color? cellSetting = vm.Settings.MarkDataSettings.GetSettingColor(currentTable!,columnHeader, cellValue!, rowView.Row);
            if (!cellSetting.HasValue)
                return cell.Background;

            return cellSetting.Value.ToString();
        }

        /// <summary>
        /// Conversion is one-way; ConvertBack throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
