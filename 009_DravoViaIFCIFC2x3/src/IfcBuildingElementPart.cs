/*
 * Concrete building element part with no attributes beyond those inherited. Parse hands slots 0 to
 * 7 to IfcBuildingElementComponent and GetAttributes returns the base list as is.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBuildingElementPart : IfcBuildingElementComponent
    {
        public IfcBuildingElementPart() { }


        public override void Parse(object attribute, int atbIndex)
        {
            // Slots past 7 fall through to default and are dropped, the same eight slots
            // IfcBuildingElementComponent forwards.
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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Nothing is appended, so the list holds only the inherited attributes in base order.
            return base.GetAttributes();
        }
    }
}
