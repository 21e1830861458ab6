/*
 * Evaporator type that adds one optional enum at index 9 after the indices 0 to 8 handled by
 * IfcEnergyConversionDeviceType. GetAttributes returns the base list followed by PredefinedType.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEvaporatorType
    //   SUBTYPE OF (IfcEnergyConversionDeviceType);
    //      PredefinedType : OPTIONAL IfcEvaporatorTypeEnum;
    // END_ENTITY;

    public class IfcEvaporatorType : IfcEnergyConversionDeviceType
    {
        public IfcEvaporatorTypeEnum? PredefinedType;

        public IfcEvaporatorType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Enum.Parse without an ignoreCase flag matches member names case-sensitively. It
                // also accepts a numeric string and converts it even when no member has that
                // value. Null stores null.
                case 9:
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcEvaporatorTypeEnum)Enum.Parse(typeof(IfcEvaporatorTypeEnum), attribute.ToString());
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
