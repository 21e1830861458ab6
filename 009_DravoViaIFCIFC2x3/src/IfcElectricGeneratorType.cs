/*
 * Describes an electric generator type by adding an optional enumeration to
 * IfcEnergyConversionDeviceType. Positions 0 to 8 are handled by the base type and position 9 is
 * read into PredefinedType; positions past 9 have no effect. GetAttributes adds PredefinedType
 * after the inherited attributes, placing it at index 9.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// PredefinedType: OPTIONAL IfcElectricGeneratorTypeEnum;
    /// </summary>
    public class IfcElectricGeneratorType : IfcEnergyConversionDeviceType
    {
        /// <summary>
        /// Nullable so that an omitted generator type is stored and returned as null.
        /// </summary>
        public IfcElectricGeneratorTypeEnum? PredefinedType;

        public IfcElectricGeneratorType() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // A null clears the field. Other values are looked up by their text as a
                    // member name with Enum.Parse, which is case-sensitive and throws
                    // ArgumentException for an unknown name.
                    if (attribute == null)
                        PredefinedType = null;
                        else
                            PredefinedType = (IfcElectricGeneratorTypeEnum)Enum.Parse(typeof(IfcElectricGeneratorTypeEnum), attribute.ToString());
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }

}
