/*
 * Models an electric motor type by adding one optional enumeration at attribute index 9 to the
 * nine indices, 0 to 8, that IfcEnergyConversionDeviceType handles. Parse is called once per
 * index, and GetAttributes returns the base list with PredefinedType added last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElectricMotorType
    // SUBTYPE OF (IfcEnergyConversionDeviceType);
    //   PredefinedType : OPTIONAL IfcElectricMotorTypeEnum;
    // END_ENTITY;

    public class IfcElectricMotorType : IfcEnergyConversionDeviceType
    {
        public IfcElectricMotorTypeEnum? PredefinedType; // optional

        public IfcElectricMotorType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Index 9 is parsed by member name from the value's ToString text, and Enum.Parse
                // throws ArgumentException when the text names no member. A null value clears the
                // field.
                case 9:
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcElectricMotorTypeEnum)Enum.Parse(typeof(IfcElectricMotorTypeEnum), attribute.ToString());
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
