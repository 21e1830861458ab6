/*
 * Represents a ramp element. Positions 0 to 7 go to IfcBuildingElement, and position 8 sets
 * ShapeType from the text of an IfcRampTypeEnum name. GetAttributes appends ShapeType after the
 * base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRamp : IfcBuildingElement
    {
        // Attributes
        public IfcRampTypeEnum? ShapeType;

        // Constructor
        public IfcRamp()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Only indices 0 to 8 are handled; others fall through the switch without effect.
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
                    // Null sets ShapeType to null rather than leaving it unchanged. Other values
                    // are converted with ToString() and Enum.Parse, so a member name spelled with
                    // different case, or unknown text, throws ArgumentException, while numeric
                    // text such as "2" gives the enum value 2.
                    if (attribute == null)
                        ShapeType = null;
                    else
                        ShapeType = (IfcRampTypeEnum) System.Enum.Parse(typeof(IfcRampTypeEnum), attribute.ToString());
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // ShapeType is boxed and appended even if null.
            attributes.Add(ShapeType);
            return attributes;
        }
    }
}
