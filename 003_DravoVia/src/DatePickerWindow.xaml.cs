/*
 * Shows a prompt with a date picker and keeps the chosen date in SelectedDate. Only the close
 * button copies it, so other ways of closing leave it null.
 */
using System.Windows;

namespace DravoVia
{
    public partial class DatePickerWindow
    {
        public System.DateTime? SelectedDate;

        public DatePickerWindow(string promptMessage)
        {
            InitializeComponent();
            prompt.Text = promptMessage;
        }

        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            SelectedDate = datePicker.SelectedDate;
            Close();
        }
    }
}
