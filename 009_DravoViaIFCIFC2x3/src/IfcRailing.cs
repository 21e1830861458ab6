/*
 * Represents a railing element. Positions 0 to 7 are forwarded to IfcBuildingElement, and position
 * 8 holds PredefinedType, parsed from text into IfcRailingTypeEnum. GetAttributes appends that
 * field after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRailing : IfcBuildingElement
    {
        // Attributes
        public IfcRailingTypeEnum? PredefinedType;

        // Constructor
        public IfcRailing()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // The enum sits at position 8 here. IfcRailingType, which forwards one more position
            // to its base, reads the same enum at position 9. Indices above 8 match no case and
            // are ignored.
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
                    // Null clears PredefinedType. Other values go through ToString() and
                    // Enum.Parse, which throws ArgumentException for text that is neither a member
                    // name, matched case-sensitively, nor a number.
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
            // The boxed nullable enum is appended even when null.
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
