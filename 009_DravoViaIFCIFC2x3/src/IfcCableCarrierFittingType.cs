/*
 * Cable carrier fitting type that adds a nullable predefined type to the flow fitting type
 * attributes. Parse forwards slots 0 to 8 to IfcFlowFittingType and converts slot 9 itself.
 * GetAttributes appends PredefinedType after the inherited list, at the same position.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCableCarrierFittingType : IfcFlowFittingType
    {
        public IfcCableCarrierFittingType() { }


        public IfcCableCarrierFittingTypeEnum? PredefinedType;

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
                    // Null clears PredefinedType. Otherwise the value's ToString text goes to
                    // Enum.Parse, which matches member names case-sensitively and throws
                    // ArgumentException on an unknown name, so the slot must hold an exact member
                    // name.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcCableCarrierFittingTypeEnum)System.Enum.Parse(typeof(IfcCableCarrierFittingTypeEnum), attribute.ToString());
                    break;
                // Slots above 9 are dropped without error.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            // An unset type boxes to a plain null entry, a set one to the boxed enum value.
            val.Add(PredefinedType);
            return val;
        }
    }
}
