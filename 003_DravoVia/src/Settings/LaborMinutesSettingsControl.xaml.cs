/*
 * Code-behind that copies the rows selected in either of two data grids into the bound
 * LaborMinutesSettings.SelectedItems and marks those settings modified when either grid starts
 * adding a row.
 */
using System.Windows.Controls;

namespace DravoVia.Settings;

/// <summary>
/// Interaction logic for LaborMinutesSettingsControl.xaml
/// </summary>
public partial class LaborMinutesSettingsControl : UserControl
{
    public LaborMinutesSettingsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Rebuilds SelectedItems from this grid alone, so whichever grid changed its selection last
    /// defines the list; items that are not LaborMinutesSettingItem are skipped, and nothing
    /// happens unless the DataContext is a LaborMinutesSettings.
    /// </summary>
    private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DataContext is LaborMinutesSettings settings)
        {
            settings.SelectedItems.Clear();

            foreach (var item in dataGrid.SelectedItems)
            {
                if (item is LaborMinutesSettingItem settingItem)
                {
                    settings.SelectedItems.Add(settingItem);
                }
            }
        }
    }

    private void dataGridErection_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DataContext is LaborMinutesSettings settings)
        {
            settings.SelectedItems.Clear();

            foreach (var item in dataGridErection.SelectedItems)
            {
                if (item is LaborMinutesSettingItem settingItem)
                {
                    settings.SelectedItems.Add(settingItem);
                }
            }
        }
    }
    /// <summary>
    /// AddingNewItem fires before the new row is committed, so the settings count as modified even
    /// if that row is later cancelled.
    /// </summary>
    private void dataGrid_AddingNewItem(object sender, AddingNewItemEventArgs e)
    {
        (DataContext as LaborMinutesSettings).IsModified = true;
    }

    private void dataGridErection_AddingNewItem(object sender, AddingNewItemEventArgs e)
    {
        (DataContext as LaborMinutesSettings).IsModified = true;
    }


}
