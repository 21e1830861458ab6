/*
 * Represents a pump type. Parse forwards positions 0 to 8 to IfcFlowMovingDeviceType and handles
 * position 9 itself, turning the value's text into IfcPumpTypeEnum. GetAttributes appends the
 * boxed PredefinedType after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPumpType : IfcFlowMovingDeviceType
    {
        // Attributes       
        public IfcPumpTypeEnum? PredefinedType;

        // Constructor
        public IfcPumpType()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Only positions 0 to 9 have cases; any other index does nothing.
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
                    // Null clears the field. Otherwise Enum.Parse reads attribute.ToString() with
                    // case-sensitive matching, so an IfcPumpTypeEnum passed in round-trips through
                    // its name, and text that names no member and is not numeric throws
                    // ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcPumpTypeEnum) System.Enum.Parse(typeof(IfcPumpTypeEnum), attribute.ToString());
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // PredefinedType is added even when null, so the list always has this entry after the
            // base ones.
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
