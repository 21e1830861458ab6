/*
 * Holds seven integer exponents, one per base quantity, read by position 0 to 6 and written back
 * in the same order after whatever the base returns. Parse converts each non-null value with
 * Convert.ToInt64. A null value leaves the field at its default of 0, so a missing exponent and an
 * explicit zero look the same in GetAttributes.
 */
using System;
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDimensionalExponents : IfcSuper
    {
        public long LengthExponent;
        public long MassExponent;
        public long TimeExponent;
        public long ElectricCurrentExponent;
        public long ThermodynamicTemperatureExponent;
        public long AmountOfSubstanceExponent;
        public long LuminousIntensityExponent;

        public IfcDimensionalExponents() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
                {
                    case 0:
                        if (attribute == null) break;
                        // Convert.ToInt64 rounds a double to the nearest integer with ties to
                        // even, so 2.5 becomes 2 and 3.5 becomes 4. A string such as "-3" becomes
                        // -3, and a non-numeric string throws FormatException.
                        this.LengthExponent = Convert.ToInt64(attribute);
                        break;
                    case 1:
                        if (attribute == null) break;
                        this.MassExponent = Convert.ToInt64(attribute);
                        break;
                    case 2:
                        if (attribute == null) break;
                        this.TimeExponent = Convert.ToInt64(attribute);
                        break;
                    case 3:
                        if (attribute == null) break;
                        this.ElectricCurrentExponent = Convert.ToInt64(attribute);
                        break;
                    case 4:
                        if (attribute == null) break;
                        this.ThermodynamicTemperatureExponent = Convert.ToInt64(attribute);
                        break;
                    case 5:
                        if (attribute == null) break;
                        this.AmountOfSubstanceExponent = Convert.ToInt64(attribute);
                        break;
                    case 6:
                        if (attribute == null) break;
                        this.LuminousIntensityExponent = Convert.ToInt64(attribute);
                break;
            }
        }

        /// <summary>
        /// The seven values are appended in the same order as the Parse indices, so the first
        /// appended entry is LengthExponent and the seventh is LuminousIntensityExponent.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.LengthExponent);
            attributeList.Add(this.MassExponent);
            attributeList.Add(this.TimeExponent);
            attributeList.Add(this.ElectricCurrentExponent);
            attributeList.Add(this.ThermodynamicTemperatureExponent);
            attributeList.Add(this.AmountOfSubstanceExponent);
            attributeList.Add(this.LuminousIntensityExponent);
            return attributeList;
        }
    }
}
