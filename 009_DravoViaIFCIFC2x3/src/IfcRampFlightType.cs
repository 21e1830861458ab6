/*
 * Represents a ramp flight type. Positions 0 to 8 are forwarded to IfcBuildingElementType, and
 * position 9 sets PredefinedType from the text of an IfcRampFlightTypeEnum name. GetAttributes
 * appends that field after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRampFlightType : IfcBuildingElementType
    {
        // Attributes
        public IfcRampFlightTypeEnum? PredefinedType;

        // Constructor
        public IfcRampFlightType()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // The enum is read at position 9 because the base takes nine positions here, against
            // eight in IfcRampFlight. Indices above 9 are ignored.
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
                    // Null clears the field. Otherwise Enum.Parse reads attribute.ToString()
                    // case-sensitively and throws ArgumentException for text that names no member
                    // and is not numeric; numeric text such as "1" yields the enum value 1 whether
                    // or not a member has it.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcRampFlightTypeEnum) System.Enum.Parse(typeof(IfcRampFlightTypeEnum), attribute.ToString());
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // The field is appended even when null, so the list always has an entry after the base
            // ones.
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
