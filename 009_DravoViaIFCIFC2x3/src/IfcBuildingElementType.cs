/*
 * Abstract type-object layer with no fields of its own. Parse forwards slots 0 to 8 to
 * IfcElementType and GetAttributes returns the base list untouched.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcBuildingElementType : IfcElementType
    {
        public IfcBuildingElementType() { }


        public override void Parse(object attribute, int atbIndex)
        {
            // This chain takes one slot more than the IfcBuildingElement chain (0 to 8 rather than
            // 0 to 7), so concrete types such as IfcBuildingElementProxyType start their own
            // attributes at slot 9. Higher slots are ignored here without error.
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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
