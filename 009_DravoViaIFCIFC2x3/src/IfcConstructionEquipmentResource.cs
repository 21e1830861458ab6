/*
 * Represents a construction equipment resource with no attributes of its own. Parse forwards
 * indices 0 to 8 unchanged to IfcConstructionResource, and GetAttributes returns the base list as
 * it is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConstructionEquipmentResource : IfcConstructionResource
    {
        public IfcConstructionEquipmentResource() { }

        public override void Parse(object attribute,int atbIndex)
        {
            // Only the listed indices reach the base; any index above 8 is silently ignored, so a
            // new base attribute needs a new case here too.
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
                case 5:
                    base.Parse(attribute,atbIndex);
                    break;
                case 6:
                    base.Parse(attribute,atbIndex);
                    break;
                case 7:
                    base.Parse(attribute,atbIndex);
                    break;
                case 8:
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
