/*
 * Adds nothing to IfcBuildingElement: indices 0 to 7 are forwarded to the base parser and the
 * attribute list is the base one.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMember : IfcBuildingElement
    {

        public IfcMember() {}

        /// <summary>
        /// An index above 7 matches no case and is ignored without reaching the base class.
        /// </summary>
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
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

    }
}
