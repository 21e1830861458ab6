using System;
using System.Windows.Data;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace DravoVia.UI
{
    public class MediaColorToSolidColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts a Media.Color to Media.SolidColorBrush on its way to a View property.
        /// </summary>
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Color color = (Color)value;
            return new SolidColorBrush(new Color() { A = color.A, R = color.R, G = color.G, B = color.B });
        }

        /// <summary>
        /// Converts a Media.SolidColorBrush back to its Media.Color for the View property's binding.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            return ((SolidColorBrush)value).Color;
        }
    }
}
