using System;
using System.Windows;

namespace DravoVia;

public partial class BedOptionsWindow : Window
{
    /// <summary>
    /// Gets the selected plant as a string, or null if none is selected.
    /// </summary>
    public string? SelectedPlant => cmbPlant.SelectedItem?.ToString();

    /// <summary>
    /// Gets the selected date, or null if the date is not set.
    /// </summary>
    public DateTime? SelectedDate => datePicker.SelectedDate;

    /// <summary>
    /// Initializes a new instance of the <see cref="BedOptionsWindow"/> class.
    /// </summary>
    public BedOptionsWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Handles the click event of the OK button. Closes the window and sets the dialog result to true.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The event data.</param>
    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }
}
