/*
 * Abstract building-element layer with no fields of its own. Parse forwards slots 0 to 7 to
 * IfcBuildingElement and GetAttributes passes the base list through, so instances carry only the
 * inherited attributes.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcBuildingElementComponent : IfcBuildingElement
    {
        public IfcBuildingElementComponent() { }


        public override void Parse(object attribute, int atbIndex)
        {
            // Any slot outside 0 to 7 is ignored without error, so a subclass that adds attributes
            // has to handle slot 8 onward itself.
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
            return base.GetAttributes();
        }
    }
}
