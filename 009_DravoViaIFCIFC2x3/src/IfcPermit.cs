/*
 * Parses a permit's attributes by index, passing 0 to 4 to the base class and storing index 5 as
 * PermitID, which GetAttributes adds after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPermit : IfcControl
    {
        public IfcIdentifier PermitID;
        public IfcPermit() { }

        /// <summary>
        /// Indices above 5 are dropped without error.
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
                    // Reuses an IfcIdentifier as is or wraps a string, so "P7" becomes new
                    // IfcIdentifier("P7"). Other types throw InvalidCastException, and null keeps
                    // the old value.
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) PermitID = attribute as IfcIdentifier;
                        else PermitID = new IfcIdentifier((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(PermitID);
            return attributeList;
        }
    }
}
