/*
 * Converts a camel-case string for display in one pass over its characters, inserting the text
 * returned by et.kh with 58495 where a new word starts. Input that is not a string yields a
 * different et.kh result instead. ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace DravoVia.UI
{
    public class CamelCaseStringToUIStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string str)
                return et.kh("", 61069);

            StringBuilder sb = new StringBuilder();
            // Starts true, so a leading capital gets no inserted text. Each capital sets it again,
            // which keeps a run of capitals together.
            bool skipCapitalize = true;
            int consecutiveCaps = 0;

            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (char.IsUpper(c))
                {
                    if (!skipCapitalize)
                        sb.Append(et.kh("", 58495));

                    skipCapitalize = true;

                    sb.Append(c);
                    consecutiveCaps++;
                }
                else
                {
                    skipCapitalize = false;
                    sb.Append(c);

                    // A run of two or more capitals followed by a lowercase letter means the last
                    // capital starts a new word. For "HTMLPage", appending 'a' gives "HTMLPa"
                    // (length 6), and inserting at index 4 puts the text before 'P'.
                    if (consecutiveCaps > 1)
                        sb.Insert(sb.Length - 2, et.kh("", 58495));

                    consecutiveCaps = 0;
                }
            }

            return sb.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
