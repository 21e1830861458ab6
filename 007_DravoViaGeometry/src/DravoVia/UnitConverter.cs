/*
 * Turns a length in meters into display text, choosing the format by comparing the units string
 * against fixed values. There is an imperial branch, a feet branch, a millimetre branch and a
 * default that keeps meters to two decimals. The imperial branch converts to inches, and
 * GetImperialString splits them into feet, whole inches and a fraction. That fraction is rounded
 * to the denominator GetDenominator picks from the rounding string, then reduced with GCD.
 */
namespace DravoVia
{
    using System;

    public static class UnitConverter
    {
        /// <summary>
        /// Any units string that matches none of the three comparisons, null included, takes the
        /// last branch.
        /// </summary>
        public static string Convert(double measure, string unitsType, string rounding)
        {
            if (unitsType == az.aaf("X{", 3))
            {
                return GetImperialString(UnitConverter.ConvertMetersToInches(measure), rounding);
            }
            else if (unitsType == az.aaf("X(", 3))
            {
                // Uses 3.28084 feet per meter, rounded to two decimals, so 1.5 m gives 4.92ft.
                return $"{Math.Round(measure * 3.28084, 2)}ft";
            }
            else if (unitsType == az.aaf("X\"", 3))
            {
                return Math.Round(measure * 1000, 2).ToString() + az.aaf("Y8", 2);
            }
            else
            {
                return Math.Round(measure, 2).ToString() + az.aaf("Y@", 2);
            }
        }


        public static double ConvertMetersToInches(double meters)
        {
            return meters / 0.0254;
        }

        public static double ConvertMilimetersToInches(double milimeters)
        {
            return milimeters / 25.4;
        }

        /// <summary>
        /// The length and then the third character narrow the candidates before a full string
        /// comparison. Null, or any string that is not matched, returns 16.
        /// </summary>
        public static uint GetDenominator(string rounding)
        {
            if (rounding != null)
            {
                switch (rounding.Length)
                {
                    case 4:
                        switch (rounding[2])
                        {
                            case '1':
                                if (rounding == az.aaf("Y4", 2))
                                {
                                    return 16U;
                                }
                                break;
                            case '2':
                                if (rounding == az.aaf("Y$", 3))
                                {
                                    return 2U;
                                }
                                break;
                            case '4':
                                if (rounding == az.aaf("Y/", 2))
                                {
                                    return 4U;
                                }
                                break;
                            case '8':
                                if (rounding == az.aaf("Z;", 2))
                                {
                                    return 8U;
                                }
                                break;
                        }
                        break;
                    case 3:
                        switch (rounding[2])
                        {
                            case '2':
                                if (rounding == az.aaf("Y.", 2))
                                {
                                    return 2U;
                                }
                                break;
                            case '4':
                                if (rounding == az.aaf("Y%", 2))
                                {
                                    return 4U;
                                }
                                break;
                            case '8':
                                if (rounding == az.aaf("Z5", 2))
                                {
                                    return 8U;
                                }
                                break;
                        }
                        break;
                    case 5:
                        if (rounding == az.aaf("Y\"", 3))
                        {
                            return 16U;
                        }
                        break;
                }
            }
            // Also reached when the length and third character matched but the full comparison
            // failed, since each inner break falls through to here.
            return 16U;
        }

        public static string GetImperialString(double inches, string rounding)
        {
            uint denominator = GetDenominator(rounding);
            double fractionStep = 1.0 / denominator;
            // Truncation goes toward zero, so negative input leaves a negative fraction, which the
            // second branch handles by its absolute value.
            int wholeInches = (int)Math.Truncate(inches);
            double fractionOfInch = inches - wholeInches;
            string fractionText = string.Empty;
            if (fractionOfInch > 0.0)
            {
                // With denominator 16, 11.98 inches gives 0.98 / 0.0625 = 15.68, which rounds to
                // 16. GCD reduces 16/16 to 1/1, so the whole count becomes 12 and no fraction text
                // is made. A numerator of 0 also leaves no fraction.
                uint numerator = (uint)Math.Round(fractionOfInch / fractionStep);
                if (numerator != 0U)
                {
                    uint divisor = UnitConverter.GCD(numerator, denominator);
                    numerator /= divisor;
                    denominator /= divisor;

                    if (numerator / (double)denominator == 1.0)
                    {
                        wholeInches++;
                    }
                    else
                    {
                        // With 37.3 inches and denominator 16, 0.3 / 0.0625 = 4.8 rounds to 5, and
                        // GCD(5,16) = 1, so the fraction is 5 over 16.
                        fractionText = numerator.ToString() + az.aaf("Z<", 2) + denominator.ToString() + az.aaf("ZB", 3);
                    }
                }
            }
            else if (fractionOfInch < 0.0)
            {
                uint numerator = (uint)Math.Round(Math.Abs(fractionOfInch) / fractionStep);
                if (numerator != 0U)
                {
                    uint divisor = UnitConverter.GCD(numerator, denominator);
                    numerator /= divisor;
                    denominator /= divisor;
                    if (numerator / (double)denominator == 1.0)
                    {
                        wholeInches--;
                    }
                    else
                    {
                        fractionText = numerator.ToString() + az.aaf("Z<", 2) + denominator.ToString() + az.aaf("ZB", 3);
                    }
                }
            }
            // The sign stays on feet only. -14 inches gives feet -1 and remaining inches 2, while
            // 37 gives 3 and 1.
            int feet = UnitConverter.Foot(wholeInches);
            int remainingInches = Math.Abs(wholeInches - feet * 12);
            string result = string.Empty;
            if (Math.Abs(feet) > 0)
            {
                result = feet.ToString() + az.aaf("[Y", 2) + remainingInches.ToString();
                if (fractionText != string.Empty)
                {
                    result = result + az.aaf("[r", 3) + fractionText;
                }
                else
                {
                    result += az.aaf("ZB", 3);
                }
            }
            else if (wholeInches == 0 && string.IsNullOrEmpty(fractionText))
            {
                // Only reached when rounding produced nothing, so denominator is still the
                // unreduced value from GetDenominator. The text uses twice that, for example 32
                // for 16.
                result = az.aaf("[x", 2) + (denominator * 2U).ToString() + az.aaf("ZB", 3);
            }
            else
            {
                // Under a foot only whole inches are shown, plus any fraction. For example, 0.5
                // inch with denominator 16 rounds to 8/16, which reduces to 1/2 after 0.
                result += wholeInches.ToString();
                if (fractionText != string.Empty)
                {
                    result = result + az.aaf("[r", 3) + fractionText;
                }
                else
                {
                    result += az.aaf("ZB", 3);
                }
            }
            return result;
        }

        private static int Foot(double a)
        {
            // Decimal division truncates toward zero, so -14 / 12 gives -1, not -2.
            return (int)Math.Truncate((decimal)a / new decimal(12));
        }

        private static uint GCD(uint a, uint b)
        {
            // Zero operands are handled first because the subtraction loop would never end when
            // exactly one operand is zero.
            if (a == 0U && b == 0U)
            {
                return 0U;
            }
            if (a == 0U && b != 0U)
            {
                return b;
            }
            if (a != 0U && b == 0U)
            {
                return a;
            }
            uint num = a;
            uint num2 = b;
            // This is the subtraction form of Euclid's algorithm. For 12 and 16 it steps 16-12=4,
            // 12-4=8, 8-4=4 and stops at 4.
            while (num != num2)
            {
                if (num > num2)
                {
                    num -= num2;
                }
                else
                {
                    num2 -= num;
                }
            }
            return num;
        }

    }
}
