/*
 * Cable carrier segment type that adds a nullable predefined type to the flow segment type
 * attributes. Parse forwards slots 0 to 8 to IfcFlowSegmentType and reads slot 9 itself.
 * GetAttributes appends PredefinedType after the base list so its position matches slot 9.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCableCarrierSegmentType : IfcFlowSegmentType
    {
        public IfcCableCarrierSegmentType() { }

        public IfcCableCarrierSegmentTypeEnum? PredefinedType;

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
                    // A null slot resets PredefinedType to null. Any other value is converted
                    // through its string form by Enum.Parse, which is case-sensitive and throws
                    // ArgumentException when the text is not a member name of
                    // IfcCableCarrierSegmentTypeEnum.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcCableCarrierSegmentTypeEnum)System.Enum.Parse(typeof(IfcCableCarrierSegmentTypeEnum), attribute.ToString());
                    break;
                // Slots above 9 are ignored without error.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            // Boxing the nullable gives either null or the boxed enum value.
            val.Add(PredefinedType);
            return val;
        }
    }
}
