/*
 * Turns the prefix of an IFC SI unit into the power-of-ten factor it stands for, as an extension
 * method on the unit. Callers multiply a raw value by this factor to scale it to the unprefixed
 * base unit.
 */
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC
{
    public static class IfcHelpers
    {

        /// <summary>
        /// Returns the multiplier that takes a value in this unit to the base unit. For example, a
        /// MILLI unit gives 1E-3, so 2500 times 0.001 is 2.5 base units.
        /// </summary>
        public static double GetPower(this IfcSIUnit unit)
        {
            double power;
            switch (unit.Prefix)
            {
                // Cases run from the largest prefix down to the smallest, and each one is an exact
                // power of ten.
                case IfcSIPrefix.EXA:
                    power = 1E18;
                    break;
                case IfcSIPrefix.PETA:
                    power = 1E15;
                    break;
                case IfcSIPrefix.TERA:
                    power = 1E12;
                    break;
                case IfcSIPrefix.GIGA:
                    power = 1E9;
                    break;
                case IfcSIPrefix.MEGA:
                    power = 1E6;
                    break;
                case IfcSIPrefix.KILO:
                    power = 1E3;
                    break;
                case IfcSIPrefix.HECTO:
                    power = 1E2;
                    break;
                case IfcSIPrefix.DECA:
                    power = 1E1;
                    break;
                case IfcSIPrefix.DECI:
                    power = 1E-1;
                    break;
                case IfcSIPrefix.CENTI:
                    power = 1E-2;
                    break;
                case IfcSIPrefix.MILLI:
                    power = 1E-3;
                    break;
                case IfcSIPrefix.MICRO:
                    power = 1E-6;
                    break;
                case IfcSIPrefix.NANO:
                    power = 1E-9;
                    break;
                case IfcSIPrefix.PICO:
                    power = 1E-12;
                    break;
                case IfcSIPrefix.FEMTO:
                    power = 1E-15;
                    break;
                case IfcSIPrefix.ATTO:
                    power = 1E-18;
                    break;
                // Any prefix value not listed above gets a factor of 1, so values in that unit
                // pass through unscaled.
                default:
                    power = 1;
                    break;
            }
            return power;
        }

    }
}
