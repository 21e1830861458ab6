using System;
using System.Globalization;
using System.Windows.Data;

namespace DravoVia
{
    /// <summary>
    /// Checks a menu item when the bound enum value has the name given as parameter; checking it sets that value.
    /// </summary>
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && parameter != null && value.ToString() == parameter.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true && parameter != null ? Enum.Parse(targetType, parameter.ToString()) : Binding.DoNothing;
        }
    }
}
