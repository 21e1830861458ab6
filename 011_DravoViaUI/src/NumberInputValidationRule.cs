/*
 * Checks whether bound input text parses as a number. Parsed text is valid and a float parse
 * result becomes the result's content. Text that parses as neither float nor int, and any
 * non-string value, is invalid and carries the original value back.
 */
using System.Globalization;
using System.Windows.Controls;

namespace DravoVia.UI
{
    public class NumberInputValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value is string input)
            {
                bool isFloat = float.TryParse(input, out float floatValue);
                bool isInt = int.TryParse(input, out int intValue);
                if (isFloat) return new ValidationResult(true, floatValue);
                else if (isInt) return new ValidationResult(true, isInt);
                else return new ValidationResult(false, value);
            }
            else
            {
                return new ValidationResult(false, value);
            }
        }
    }
}
