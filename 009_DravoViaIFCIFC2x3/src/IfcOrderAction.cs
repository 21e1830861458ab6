/*
 * Parses an order action's attributes by index. Indices 0 to 9 are handed to the base class, and
 * index 10 supplies the ActionID, which GetAttributes appends after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOrderAction : IfcTask
    {
        public IfcIdentifier ActionID;
        public IfcOrderAction() { }

        /// <summary>
        /// Any index above 10 falls through the switch and is dropped without error.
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
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    base.Parse(attribute, atbIndex);
                    break;
                case 10:
                    // A value that is already an IfcIdentifier is reused, and a string such as
                    // "A-1" is wrapped as new IfcIdentifier("A-1"). Any other type throws
                    // InvalidCastException at the string cast, and null keeps the old ActionID.
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) ActionID = attribute as IfcIdentifier;
                        else ActionID = new IfcIdentifier((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            // ActionID is added even when null, which keeps its position fixed at the end of the
            // list.
            attributeList.Add(ActionID);
            return attributeList;
        }
    }
}
