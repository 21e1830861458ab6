/*
 * Cable segment type that adds a nullable predefined type to the flow segment type attributes.
 * Parse forwards slots 0 to 8 to IfcFlowSegmentType and converts slot 9 into
 * IfcCableSegmentTypeEnum. GetAttributes appends PredefinedType after the inherited list at the
 * matching position.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{

    public class IfcCableSegmentType : IfcFlowSegmentType
    {
        public IfcCableSegmentType() { }


        public IfcCableSegmentTypeEnum? PredefinedType;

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
                    // Null explicitly clears the field. Otherwise the value's text is parsed by
                    // member name, case-sensitively, and text that names no member of
                    // IfcCableSegmentTypeEnum throws ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcCableSegmentTypeEnum)System.Enum.Parse(typeof(IfcCableSegmentTypeEnum), attribute.ToString());
                    break;
                // Slots above 9 fall through and are dropped.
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
