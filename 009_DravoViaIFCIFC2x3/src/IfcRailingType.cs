/*
 * Represents a railing type. Positions 0 to 8 are forwarded to IfcBuildingElementType, and
 * position 9 sets PredefinedType from the text of an IfcRailingTypeEnum name. GetAttributes
 * returns the base attributes followed by PredefinedType.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRailingType : IfcBuildingElementType
    {
        // Attributes
        public IfcRailingTypeEnum? PredefinedType;

        // Constructor
        public IfcRailingType()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // The nine forwarded positions put the enum at position 9 here, one later than in
            // IfcRailing. An index above 9 does nothing.
            switch (atbIndex)
            {
                case 0:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 1:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 2:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 3:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 4:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 5:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 6:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 7:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 8:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 9:
                {
                    // Null explicitly resets PredefinedType. Anything else is turned into text and
                    // parsed case-sensitively. For example, an IfcRailingTypeEnum value parses
                    // back to itself, numeric text yields that number as the enum, and any other
                    // text throws ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcRailingTypeEnum) System.Enum.Parse(typeof(IfcRailingTypeEnum), attribute.ToString());
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // Appending the field even when null keeps the list entry at the same place as Parse
            // position 9.
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
