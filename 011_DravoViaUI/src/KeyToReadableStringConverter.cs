using System;
using System.Globalization;
using System.Windows.Data;

namespace DravoVia.UI
{
    /// <summary>
    /// Converter to convert keyboard key strings to user-friendly values from their View bindings and pass them back after all the changes.
    /// </summary>
    public class KeyToReadableStringConverter : IValueConverter
    {
        /// <summary>
        /// Convert keyboard key string to user-friendly value in C# and WPF.
        /// </summary>
        /// <param name="value">Keyboard key string not usually understood by the general user.</param>
        /// <param name="targetType">String value representing property name bound to the UI.</param>
        /// <param name="parameter">The command of interest passed into the ValueConverter and null.</param>
        /// <param name="culture">(Not applicable)</param>
        /// <returns>Returns a new string representing the keyboard key string to the user in a more readable form.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // store the converted key in a variable
            string converted = string.Empty;

            // capture the current key string passed into the tb binding
            if (value is string stringValue)
            {
                // switch statement for a more efficient digestion of information
                switch (stringValue.Length)
                {
                    // four-character key names
                    case 4:
                        switch (stringValue[3])
                        {
                            case '5':
                                if (stringValue == "Key5") { converted = "5"; break; }
                                break;
                            case '6':
                                if (stringValue == "Key6") { converted = "6"; break; }
                                break;
                            case '1':
                                if (stringValue == "Key1") { converted = "1"; break; }
                                break;
                            case '3':
                                if (stringValue == "Key3") { converted = "3"; break; }
                                break;
                        }

                        break;

                    // nine-character key names
                    case 9:
                        switch (stringValue[3])
                        {
                            case 'Q':
                                if (stringValue == "OemComma") { converted = ","; break; }
                                break;
                            case 'P':
                                if (stringValue == "OemPeriod") { converted = "."; break; }
                                break;
                        }

                        break;

                    // eight-character key names
                    case 8:
                        switch (stringValue[3])
                        {
                            case 'M':
                                if (stringValue == "OemMinus") { converted = "-"; break; }
                                break;
                            case 'C':
                                if (stringValue == "OemPlus") { converted = "+"; break; }
                                break;
                        }

                        break;

                    // digit keys
                    case 2:
                        switch (stringValue[1])
                        {
                            case '1':
                                if (stringValue == "D1") { converted = "1"; break; }
                                break;
                            case '2':
                                if (stringValue == "D2") { converted = "2"; break; }
                                break;
                            case '3':
                                if (stringValue == "D3") { converted = "3"; break; }
                                break;
                            case '4':
                                if (stringValue == "D4") { converted = "4"; break; }
                                break;
                            case '5':
                                if (stringValue == "D5") { converted = "5"; break; }
                                break;
                            case '6':
                                if (stringValue == "D6") { converted = "6"; break; }
                                break;
                            case '7':
                                if (stringValue == "D7") { converted = "7"; break; }
                                break;
                            case '8':
                                if (stringValue == "D8") { converted = "8"; break; }
                                break;
                            case '9':
                                if (stringValue == "D9") { converted = "9"; break; }
                                break;
                            case '0':
                                if (stringValue == "D0") { converted = "0"; break; }
                                break;
                        }

                        break;

                    // six-character key name
                    case 6:
                        if (stringValue == "Escape") { converted = "Esc"; break; }
                        break;

                    // sixteen-character name
                    case 16:
                        if (stringValue == "PineNotePathText") { converted = "Quick Switch"; break; }
                        break;

                    // eleven-character name
                    case 11:
                        if (stringValue == "ReinhardTmo") { converted = "Reinhard TMO"; break; }
                        break;

                    // seven-character name
                    case 7:
                        if (stringValue == "AutoSave") { converted = "Auto-Save"; break; }
                        break;
                }
            }

            // return the key as converted to the tb
            return converted;
        }

        /// <summary>
        /// Converts the value back to the original state.
        /// </summary>
        /// <param name="value">Keyboard key string as user-friendly input.</param>
        /// <param name="targetType">String value representing property name bound to the UI.</param>
        /// <param name="parameter">The command of interest passed into the ValueConverter and null.</param>
        /// <param name="culture">(Not applicable)</param>
        /// <returns>Returns null as there is no value to capture when converting back.</returns>
        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
