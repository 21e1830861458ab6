/*
 * Chiller type that adds a nullable predefined type to the energy conversion device type
 * attributes. Parse forwards slots 0 to 8 to IfcEnergyConversionDeviceType and converts slot 9
 * into IfcChillerTypeEnum. GetAttributes appends PredefinedType after the base list at the
 * matching position.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcChillerType : IfcEnergyConversionDeviceType
    {
        public IfcChillerType() { }



        public IfcChillerTypeEnum? PredefinedType;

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
                    // Null resets PredefinedType to null. Any other value is parsed from its
                    // string form by member name, case-sensitively, and an unknown name throws
                    // ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcChillerTypeEnum)System.Enum.Parse(typeof(IfcChillerTypeEnum), attribute.ToString());
                    break;
                // Slots above 9 are ignored without error.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            // An unset type becomes a null entry because a null nullable boxes to null.
            val.Add(PredefinedType);
            return val;
        }
    }
}
