/*
 * Converts in both directions between a comma-separated "A,R,G,B" string and a SolidColorBrush,
 * for use in WPF bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace DravoVia.UI.Converters
{
    public class ColorStringToSolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string[] colors = ((string)value).Split(',');
            // Needs at least four integer parts with alpha first, so "255,0,128,0" gives opaque
            // green; the byte cast wraps values above 255, so 256 becomes 0.
            return new SolidColorBrush(Color.FromArgb((byte)int.Parse(colors[0]), (byte)int.Parse(colors[1]), (byte)int.Parse(colors[2]), (byte)int.Parse(colors[3])));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush sc = (SolidColorBrush)value;
            // Writes the same A,R,G,B order that Convert reads, so the two calls round-trip.
            return $$"""{{sc.Color.A}},{{sc.Color.R}},{{sc.Color.G}},{{sc.Color.B}}""";
        }
    }
}
