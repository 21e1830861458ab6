/*
 * A WPF binding converter between XcColor and SolidColorBrush that copies alpha, red, green and
 * blue channel by channel in both directions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DravoVia.Geometry;

namespace DravoVia
{
    public class XcColorToSolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be an XcColor. Each int channel is cast to byte, so in the default
            // unchecked context 256 becomes 0.
            XcColor col = (XcColor)value;
            return new SolidColorBrush(Color.FromArgb((byte)col.A, (byte)col.R, (byte)col.G, (byte)col.B));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a SolidColorBrush.
            SolidColorBrush brs = (SolidColorBrush)value;
            return new XcColor((int)brs.Color.A, (int)brs.Color.R, (int)brs.Color.G, (int)brs.Color.B);
        }
    }
}
