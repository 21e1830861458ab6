/*
 * Building element proxy that adds a nullable composition type at slot 8. Parse sends slots 0 to 7
 * to IfcBuildingElement and parses slot 8 itself. GetAttributes appends CompositionType after the
 * inherited list.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBuildingElementProxy : IfcBuildingElement
    {
        public IfcBuildingElementProxy() { }


        public IfcElementCompositionEnum? CompositionType;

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
                    // Unlike the measure fields, a null here explicitly clears the value.
                    // Otherwise the attribute's text is matched to an enum member name by
                    // Enum.Parse, case-sensitively, which throws ArgumentException for a name that
                    // is not a member.
                    if (attribute == null)
                        CompositionType = null;
                    else
                        CompositionType = (IfcElementCompositionEnum)System.Enum.Parse(typeof(IfcElementCompositionEnum), attribute.ToString());
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            // A null CompositionType boxes to a null reference, so the list gets a plain null
            // entry; a set value boxes as the enum itself.
            val.Add(CompositionType);
            return val;
        }
    }
}
