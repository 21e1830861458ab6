/*
 * Type object for building element proxies that adds a nullable predefined type at slot 9. Parse
 * forwards slots 0 to 8 to IfcBuildingElementType and converts slot 9 from text to
 * IfcBuildingElementProxyTypeEnum. GetAttributes appends PredefinedType after the base list at the
 * matching position.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBuildingElementProxyType : IfcBuildingElementType
    {
        public IfcBuildingElementProxyType() { }


        public IfcBuildingElementProxyTypeEnum? PredefinedType;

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
                    // A null value resets PredefinedType to null. Any other value is turned into a
                    // string and parsed by member name, so text that names no member throws
                    // ArgumentException and matching is case-sensitive.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcBuildingElementProxyTypeEnum)System.Enum.Parse(typeof(IfcBuildingElementProxyTypeEnum), attribute.ToString());
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            // Boxing a null nullable enum yields null, so an unset type shows up as a null entry
            // in the list.
            val.Add(PredefinedType);
            return val;
        }
    }
}
