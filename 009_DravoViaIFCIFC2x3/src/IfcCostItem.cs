/*
 * A control with no attributes of its own. Parse forwards indices 0 to 4 to IfcControl, which
 * passes them on to IfcObject, and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCostItem : IfcControl
    {
        public IfcCostItem() { }

        public override void Parse(object attribute,int atbIndex)
        {
            // Indices beyond 4 match no case and are dropped here without reaching the base.
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute,atbIndex);
                    break;
                case 1:
                    base.Parse(attribute,atbIndex);
                    break;
                case 2:
                    base.Parse(attribute,atbIndex);
                    break;
                case 3:
                    base.Parse(attribute,atbIndex);
                    break;
                case 4:
                    base.Parse(attribute,atbIndex);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
