/*
 * Represents a virtual element with no attributes of its own. Parse forwards indices 0 to 7
 * unchanged to IfcElement.Parse and ignores any other index. GetAttributes returns the base list
 * as it is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVirtualElement : IfcElement 
    {
        // This entity is a container for the definition of connectivity of physical elements.

        public IfcVirtualElement() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // ENTITY IfcVirtualElement
            switch (atbIndex)
            {
                // Each case forwards in the same way. A new own attribute would need a case 8 here
                // and an Add after the base list in GetAttributes.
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
            }
        }

        override public List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

    }
}
