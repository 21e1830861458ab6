/*
 * Editing buttons for a grid bound to a data table in an erection dimension settings view. Each
 * handler changes the DataTable behind the grid's DataView: it adds or removes a row or a column.
 * It then wraps the table in a new DataView and assigns it to SelectedTableAnnotation.DataView on
 * the DataContext, when the DataContext is an ErectionDimensionSettings. Columns are named "1" to
 * "n" by position.
 */
namespace DravoVia.Settings
{
	/// <summary>
	/// Interaction logic for ErectionDimensionSettingsControl.xaml
	/// </summary>
	public partial class ErectionDimensionSettingsControl : System.Windows.Controls.UserControl
	{
		public ErectionDimensionSettingsControl()
		{
			InitializeComponent();
		}

		private void Delete_Row_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Exactly one selected cell is required; zero or several selected cells show a message
			// and change nothing.
			if (DataGrid.SelectedCells.Count != 1)
			{
				System.Windows.MessageBox.Show(DravoVia.Properties.Resources.string_131);
				return;
			}
			System.Windows.Controls.DataGridCellInfo dataGridCellInfo = DataGrid.SelectedCells[0];
			// Only real data rows are removed; other grid items, such as a new-item placeholder,
			// fall through with no change.
			if (dataGridCellInfo.Item is System.Data.DataRowView dataRowView)
			{
				System.Data.DataTable table = ((System.Data.DataView)DataGrid.ItemsSource).Table;
				table.Rows.Remove(dataRowView.Row);
				System.Data.DataView dataTable = new System.Data.DataView(table);
				if (base.DataContext is ErectionDimensionSettings erectionDimensionSettings)
				{
					erectionDimensionSettings.SelectedTableAnnotation.DataView = dataTable;
				}
			}
		}

		private void Add_Row_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			System.Data.DataTable table = ((System.Data.DataView)DataGrid.ItemsSource).Table;
			System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				// The new row gets an empty string in every column.
				list.Add(string.Empty);
			}
			table.Rows.Add(list.ToArray());
			System.Data.DataView dataTable = new System.Data.DataView(table);
			if (base.DataContext is ErectionDimensionSettings erectionDimensionSettings)
			{
				erectionDimensionSettings.SelectedTableAnnotation.DataView = dataTable;
			}
		}

		private void Delete_Column_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (DataGrid.SelectedCells.Count != 1)
			{
				System.Windows.MessageBox.Show(DravoVia.Properties.Resources.string_132);
				return;
			}
			System.Windows.Controls.DataGridCellInfo dataGridCellInfo = DataGrid.SelectedCells[0];
			System.Data.DataTable table = ((System.Data.DataView)DataGrid.ItemsSource).Table;
			// The column is found by its header text, so this relies on each header matching its
			// column name.
			table.Columns.Remove(dataGridCellInfo.Column.Header.ToString());
			// Renumbering keeps names "1" to "n": deleting "2" from "1","2","3" leaves "1","3",
			// which become "1","2".
			for (int i = 0; i < table.Columns.Count; i++)
			{
				table.Columns[i].ColumnName = (i + 1).ToString();
			}
			System.Data.DataView dataTable = new System.Data.DataView(table);
			if (base.DataContext is ErectionDimensionSettings erectionDimensionSettings)
			{
				erectionDimensionSettings.SelectedTableAnnotation.DataView = dataTable;
			}
		}

		private void Add_Column_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			System.Data.DataTable table = ((System.Data.DataView)DataGrid.ItemsSource).Table;
			// A name of Count+1 stays unique while names run "1" to "n", as the delete handler
			// keeps them.
			table.Columns.Add(new System.Data.DataColumn((table.Columns.Count + 1).ToString()));
			System.Data.DataView dataTable = new System.Data.DataView(table);
			if (base.DataContext is ErectionDimensionSettings erectionDimensionSettings)
			{
				erectionDimensionSettings.SelectedTableAnnotation.DataView = dataTable;
			}
		}
	}
}
