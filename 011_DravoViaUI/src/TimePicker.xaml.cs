/*
 * A time-of-day picker. A Time dependency property is shown as hour, minute and AM/PM text, and a
 * popup of three lists lets the user edit it. Opening the popup reloads the selections from Time.
 * The list selections update only the preview text and the selected* fields, and nothing reaches
 * Time until OK converts the 12-hour choice back to a 24-hour DateTime. Cancel, and any outside
 * change to Time, redraws the text from Time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace DravoVia.UI
{
    /// <summary>
    /// Interaction logic for TimePicker.xaml
    /// </summary>
    /// 
    public partial class TimePicker : UserControl
    {
        /// <summary>
        /// The hour and minute strings must match the strings UpdateTimeDisplay writes into the
        /// selected* fields, because the popup selects items by string equality.
        /// </summary>
        List<String> sHours = new List<String>();
        List<String> sMinutes = new List<String>();

        private string selectedHour = "1";
        private string selectedMin = "0";
        private string selectedAMPM = "AM";

        public DateTime Time
        {
            get { return (DateTime)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default, so OK writes back to the bound source. The default DateTime()
        /// is midnight, which displays as 12:00 AM.
        /// </summary>
        public static readonly DependencyProperty TimeProperty =
            DependencyProperty.Register("Time", typeof(DateTime), typeof(TimePicker), new FrameworkPropertyMetadata(new DateTime(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTimeChanged));

        private static void OnTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tp = d as TimePicker;
            if (tp != null)
                tp.UpdateTimeDisplay();
        }

        public TimePicker()
        {
            InitializeComponent();
            for (int h = 1; h <= 12; h++)
            {
                sHours.Add(h.ToString());
            }
            hourBox.ItemsSource = sHours;

            // Minutes are padded to two digits ("00" to "59") to match the format
            // UpdateTimeDisplay uses. Hours stay unpadded ("1" to "12").
            for (int m = 0; m < 60; m++)
            {
                if (m < 10)
                    sMinutes.Add($"0{m}");
                else
                    sMinutes.Add(m.ToString());
            }
            minBox.ItemsSource = sMinutes;

            string[] arrayAMPM = new string[] { "AM", "PM" };
            timeBox.ItemsSource = arrayAMPM;

            Loaded += TimePicker_Loaded;
        }

        private void TimePicker_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateTimeDisplay();
        }

        /// <summary>
        /// Resyncing from Time before opening discards any picks that were never confirmed.
        /// Scrolling brings the current hour and minute into view.
        /// </summary>
        private void Border_MouseUp(object sender, MouseButtonEventArgs e)
        {
            UpdateTimeDisplay();
            hourBox.SelectedItem = selectedHour;
            minBox.SelectedItem = selectedMin;
            timeBox.SelectedItem = selectedAMPM;
            if (hourBox.SelectedItem != null) hourBox.ScrollIntoView(hourBox.SelectedItem);
            if (minBox.SelectedItem != null) minBox.ScrollIntoView(minBox.SelectedItem);
            popup.IsOpen = true;
        }

        /// <summary>
        /// These handlers update only the preview text; Time stays unchanged until OK.
        /// </summary>
        private void hourBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            selectedHour = hourBox.SelectedItem.ToString();
            TextHours.Text = selectedHour;
        }

        private void minBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            selectedMin = minBox.SelectedItem.ToString();
            TextMinutes.Text = selectedMin;
        }

        private void timeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            selectedAMPM = timeBox.SelectedItem.ToString();
            TextAMPM.Text = selectedAMPM;
        }

        /// <summary>
        /// Converts the 12-hour choice to a 24-hour value: 12 AM becomes 0, 12 PM stays 12, and 3
        /// PM becomes 15. The date part is fixed at 1/1/1, so only the time of day matters.
        /// </summary>
        private void bOK_Click(object sender, RoutedEventArgs e)
        {
            int nHour = int.Parse(selectedHour);
            if (selectedAMPM == "PM" && nHour != 12)
                nHour += 12;
            else if (nHour == 12 && selectedAMPM == "AM")
                nHour = 0;

            Time = new DateTime(1, 1, 1, nHour, int.Parse(selectedMin), 0);
            popup.IsOpen = false;
        }

        /// <summary>
        /// Restores the text and the selected* fields from the unchanged Time.
        /// </summary>
        private void bCancel_Click(object sender, RoutedEventArgs e)
        {
            UpdateTimeDisplay();
            popup.IsOpen = false;
        }

        /// <summary>
        /// Converts the 24-hour value to 12-hour form: 0 becomes 12 AM, 12 becomes 12 PM, and 13
        /// becomes 1 PM.
        /// </summary>
        private void UpdateTimeDisplay()
        {
            int nHour = Time.Hour;
            string ampm = "AM";
            if (nHour == 0)
            {
                nHour = 12;
            }
            else if (nHour > 12)
            {
                nHour -= 12;
                ampm = "PM";
            }
            else if (nHour == 12)
            {
                ampm = "PM";
            }

            selectedHour = nHour.ToString();
            selectedMin = Time.Minute < 10 ? $"0{Time.Minute}" : Time.Minute.ToString();
            selectedAMPM = ampm;

            TextHours.Text = selectedHour;
            TextMinutes.Text = selectedMin;
            TextAMPM.Text = selectedAMPM;
        }
    }
}
