/*
 * Abstract base for units that have dimensions and a unit type: index 0 stores the dimensional
 * exponents and index 1 parses IfcUnitEnum text into a nullable field, with neither index
 * forwarded to IfcSuper.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcNamedUnit : IfcSuper, IfcUnit
    {
        public IfcDimensionalExponents Dimensions;
        public IfcUnitEnum? UnitType;

        public IfcNamedUnit() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        Dimensions = attribute as IfcDimensionalExponents;
                    }
                break;
                case 1:
                    // Null clears UnitType; other values must print as an IfcUnitEnum member name
                    // or number, or Enum.Parse throws ArgumentException.
                    if (attribute == null)
                    {
                        UnitType = null;
                    }
                    else
                    {UnitType = (IfcUnitEnum)System.Enum.Parse(typeof(IfcUnitEnum), attribute.ToString());}
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(Dimensions);
            baseAttributes.Add(UnitType);
            return baseAttributes;
        }

    }
}
