/*
 * Parses an occupant's attributes by index, passing 0 to 5 to the base class and reading index 6
 * as an optional enumeration value that GetAttributes appends last.
 */
using System;
using System.Collections.Generic;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOccupant : IfcActor
    {
        public IfcOccupantTypeEnum? PredefinedType;
        public IfcOccupant() { }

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
                    // Null sets PredefinedType to null. Any other value is turned into text with
                    // ToString and matched by Enum.Parse against the member names,
                    // case-sensitively, and ArgumentException is thrown when nothing matches.
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcOccupantTypeEnum)Enum.Parse(typeof(IfcOccupantTypeEnum), attribute.ToString());
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            // A null PredefinedType is still added, as a null entry, so the list length does not
            // depend on which values were present.
            attributeList.Add(PredefinedType);
            return attributeList;
        }
    }
}
