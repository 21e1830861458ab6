namespace DravoVia
{
    using System;

    public static class UnitConverter
    {
        public static string Convert(double measure, string unitsType, string rounding)
        {
            if (unitsType == az.aaf("X{", 3))
            {
                return GetImperialString(UnitConverter.ConvertMetersToInches(measure), rounding);
            }
            else if (unitsType == az.aaf("X(", 3))
            {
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
            return 16U;
        }

        public static string GetImperialString(double inches, string rounding)
        {
            uint denominator = GetDenominator(rounding);
            double num = 1.0 / denominator;
            int num2 = (int)Math.Truncate(inches);
            double num3 = inches - num2;
            string text = string.Empty;
            if (num3 > 0.0)
            {
                uint num4 = (uint)Math.Round(num3 / num);
                if (num4 != 0U)
                {
                    uint num5 = UnitConverter.GCD(num4, denominator);
                    num4 /= num5;
                    denominator /= num5;

                    if (num4 / (double)denominator == 1.0)
                    {
                        num2++;
                    }
                    else
                    {
                        text = num4.ToString() + az.aaf("Z<", 2) + denominator.ToString() + az.aaf("ZB", 3);
                    }
                }
            }
            else if (num3 < 0.0)
            {
                uint num6 = (uint)Math.Round(Math.Abs(num3) / num);
                if (num6 != 0U)
                {
                    uint num7 = UnitConverter.GCD(num6, denominator);
                    num6 /= num7;
                    denominator /= num7;
                    if (num6 / (double)denominator == 1.0)
                    {
                        num2--;
                    }
                    else
                    {
                        text = num6.ToString() + az.aaf("Z<", 2) + denominator.ToString() + az.aaf("ZB", 3);
                    }
                }
            }
            int num8 = UnitConverter.Foot(num2);
            int num9 = Math.Abs(num2 - num8 * 12);
            string text2 = string.Empty;
            if (Math.Abs(num8) > 0)
            {
                text2 = num8.ToString() + az.aaf("[Y", 2) + num9.ToString();
                if (text != string.Empty)
                {
                    text2 = text2 + az.aaf("[r", 3) + text;
                }
                else
                {
                    text2 += az.aaf("ZB", 3);
                }
            }
            else if (num2 == 0 && string.IsNullOrEmpty(text))
            {
                text2 = az.aaf("[x", 2) + (denominator * 2U).ToString() + az.aaf("ZB", 3);
            }
            else
            {
                text2 += num2.ToString();
                if (text != string.Empty)
                {
                    text2 = text2 + az.aaf("[r", 3) + text;
                }
                else
                {
                    text2 += az.aaf("ZB", 3);
                }
            }
            return text2;
        }

        private static int Foot(double a)
        {
            return (int)Math.Truncate((decimal)a / new decimal(12));
        }

        private static uint GCD(uint a, uint b)
        {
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
