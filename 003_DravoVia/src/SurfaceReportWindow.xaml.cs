using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DravoVia.API;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for SurfaceReportWindow.xaml
    /// </summary>
    public partial class SurfaceReportWindow : Window
    {
        private SurfaceInfoTool m_tool;
        public SurfaceReportWindow(SurfaceInfoTool tool, bool changes)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = m_tool = tool;

            if (changes)
            {
                TabControl.SelectedIndex = 1;
            }
        }


        private void DataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            PropertyDescriptor pd = (PropertyDescriptor)e.PropertyDescriptor;

            e.Column.Header = pd.DisplayName;
            
            if (pd.DisplayName == "Total Angle Difference")
            {
                // Columns are generated once per property, so this adds the single initial sort
                // key.
                dataGrid.Items.SortDescriptions.Add(new SortDescription(e.Column.SortMemberPath,ListSortDirection.Ascending));
            }
        }

        private void SurfaceReportWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Owner = null;
        }

        private void SurfaceReportWindow_Closed(object sender, System.EventArgs e)
        {
            m_tool.SelectedSurfaceData = null;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void FilterTypesDropDown_DropDownClosed(object sender, System.EventArgs e)
        {
            // The selection is cleared first, and then the grid is rebound so it shows the tool's
            // current SurfaceDataItems after filtering.
            m_tool.SelectedSurfaceData = null;
            dataGrid.ItemsSource = m_tool.SurfaceDataItems;
        }
    }
}
