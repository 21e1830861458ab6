/*
 * Abstract layer between IfcElement and the concrete building elements that adds no fields. Parse
 * forwards slots 0 to 7 to IfcElement and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcBuildingElement : IfcElement
    {
        public IfcBuildingElement() { }


        public override void Parse(object attribute, int atbIndex)
        {
            // Slot 8 and above are dropped here. A subclass with its own attribute at slot 8, such
            // as IfcBuildingElementProxy, must handle that slot itself instead of passing it down.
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
