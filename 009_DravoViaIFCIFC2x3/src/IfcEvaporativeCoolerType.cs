/*
 * Evaporative cooler type that adds one optional enum at index 9 to the indices 0 to 8 of
 * IfcEnergyConversionDeviceType. GetAttributes returns the base list with PredefinedType last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEvaporativeCoolerType
    // SUBTYPE OF (IfcEnergyConversionDeviceType);
    //   PredefinedType : OPTIONAL IfcEvaporativeCoolerTypeEnum;
    // END_ENTITY;

    public class IfcEvaporativeCoolerType : IfcEnergyConversionDeviceType
    {
        public IfcEvaporativeCoolerTypeEnum? PredefinedType;

        public IfcEvaporativeCoolerType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // A null clears the value. Any other value is converted to text and matched to a
                // member name, and text that names no member makes Enum.Parse throw
                // ArgumentException.
                case 9:
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcEvaporativeCoolerTypeEnum)Enum.Parse(typeof(IfcEvaporativeCoolerTypeEnum), attribute.ToString());
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(PredefinedType);
            return atbs;
        }
    }
}
