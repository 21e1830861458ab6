using System;
using System.Windows.Data;
using System.Windows.Media;

namespace DravoVia.UI
{
    /// <summary>
    /// Converts the expiration of a date from the maintenance field into a UI color indicating status.
    /// </summary>
    public class MaintenanceDateToColorConverter : IValueConverter
    {
        /// <summary>
        /// Returns static field for 'expired' case.
        /// </summary>
        private static readonly SolidColorBrush expired = new SolidColorBrush(Color.FromRgb(252, 118, 120));

        /// <summary>
        /// Converts the maintenance date and adapts the list item color dynamically depending on upcoming deadline.
        /// </summary>
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // prevent an exception being thrown when required fields have no value
            if (value is null)
                return Brushes.Transparent;

            // record the date
            TimeSpan date = TimeSpan.Zero;

            // capture the property from the maintenance item list data
            // save it as a datetimeoffset structure or convert it to one
            if (value is DateTimeOffset)
            {
                DateTimeOffset dateTimeOffset = (DateTimeOffset)value;
                date = dateTimeOffset - new DateTimeOffset(DateTime.Today);
            }
            else if (value is DateTime)
            {
                DateTime dateTime = (DateTime)value;
                date = dateTime - DateTime.Today;
            }

            // determine whether the event has occurred and will occur within the next week or month
            if (date <= TimeSpan.Zero)
                return expired;
            else if (date < new TimeSpan(7, 00, 00, 00, 00))
                return Brushes.LightSalmon;
            else if (date < new TimeSpan(30, 00, 00, 00, 00))
                return Brushes.Khaki;
            else
                return Brushes.Transparent;
        }

        /// <summary>
        /// Throws an exception upon converting back from the binding.
        /// </summary>
        /// <exception cref="NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
