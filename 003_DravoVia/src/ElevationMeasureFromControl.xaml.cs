/*
 * Lets the user add a custom elevation from a combo box: the third or fourth entry opens a
 * measured or survey dialog. A confirmed value is stored in meters with the grid datum added,
 * along with a display name in the user's units, and the combo box then selects its last item. The
 * control binds to the shared main view model and, once loaded, recolors the text of the selected
 * item.
 */
namespace DravoVia;

using DravoVia.Core;
using DravoVia.Geometry;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DravoVia.UI;

/// <summary>
/// Interaction logic for ElevationMeasureFromControl.xaml
/// </summary>
public partial class ElevationMeasureFromControl : UserControl
{
    public ElevationMeasureFromControl()
    {
        DataContext = MainWindowViewModel.Instance;             // Set the data context for the usercontrol
        InitializeComponent();
    }

    private void ComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Selection changes made while the control is not shown are ignored, so no dialog opens
        // for a change made off screen.
        if(!comboBox.IsVisible)
            return;

        // A grid with no datum level counts as datum 0.
        float zDatum = MainWindowViewModel.Instance.GridManager.DatumZLevel.HasValue ? MainWindowViewModel.Instance.GridManager.DatumZLevel.Value : 0;
        
        switch (comboBox.SelectedIndex)
        {
            case 2:         // Measured Elevation
                FloatInput measuredElevation = new FloatInput("Elevation (feet)", null, null, 
                    GeomUtils.MetersToFeet(MainWindowViewModel.Instance.ErectionManager.CustomMeasureCoordinate),
                    false);
                if (measuredElevation.ShowDialog() != true)
                    break;

                // The entry is converted from feet to meters and raised by the datum, so the
                // stored value is absolute; with a 10 m datum and 5 ft entered, about 1.524 + 10 =
                // 11.524 m is stored.
                MainWindowViewModel.Instance.ErectionManager.CustomElevations.Add(GeomUtils.FeetToMeters(measuredElevation.Result)+ zDatum);
                // The name subtracts the datum again, so the label shows the value relative to the
                // datum, here about 1.524 m in the chosen units and rounding.
                MainWindowViewModel.Instance.ErectionManager.CustomElevationNames.Add("Measured " + UnitConverter.Convert(MainWindowViewModel.Instance.ErectionManager.CustomElevations.Last()-zDatum, MainWindowViewModel.Instance.Settings.UserSettings.SelectedMeasurementUnits, MainWindowViewModel.Instance.ActiveDoc.MeasurementRounding));
                // Setting the index raises this handler again with the last index; the switch acts
                // only on indexes 2 and 3.
                comboBox.SelectedIndex = comboBox.Items.Count - 1;
                break;
            case 3:        // Survey Elevation
                SurveyElevationInputWindow surveyWindow = new SurveyElevationInputWindow();
                if (surveyWindow.ShowDialog() != true)
                    break;

                MainWindowViewModel.Instance.ErectionManager.CustomElevations.Add(GeomUtils.FeetToMeters(surveyWindow.Result) + zDatum);
                MainWindowViewModel.Instance.ErectionManager.CustomElevationNames.Add("Survey " + UnitConverter.Convert(MainWindowViewModel.Instance.ErectionManager.CustomElevations.Last()-zDatum, MainWindowViewModel.Instance.Settings.UserSettings.SelectedMeasurementUnits, MainWindowViewModel.Instance.ActiveDoc.MeasurementRounding));
                comboBox.SelectedIndex = comboBox.Items.Count - 1;
                break;

              default:
                break;
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        TextBlock currentItem = comboBox.SelectedItem as TextBlock; // SelectedValue is the selectedItem in WPF...

        if(currentItem != null)
        {
            // Only a selected item that is a TextBlock gets the system control-text brush.
            currentItem.Foreground = (SolidColorBrush)FindResource(SystemColors.ControlTextBrushKey);
        }
    }
}
