using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DravoVia.UI
{
    /// <summary>
    /// Converts a string to an integer.
    /// </summary>
    public class IntToStringConverter :
        IValueConverter
    {
        /// <summary>
        /// Converts a string to an integer.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // capture the string value
            if (value is string stringValue)
            {
                // attempt to convert the inputted string to an int
                if (int.TryParse(stringValue, out _))
                {
                    return int.Parse(stringValue);
                }
            }

            // when the value is not an integer, return DependencyProperty.UnsetValue to indicate an error
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Converts an integer to a string.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // return the integer as a string
            return ((int)value).ToString();
        }
    }
}
