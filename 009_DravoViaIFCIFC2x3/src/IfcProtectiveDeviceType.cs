/*
 * Represents a protective device type. Positions 0 to 8 are forwarded to IfcFlowControllerType,
 * and position 9 sets PredefinedType from the text of the value. GetAttributes appends
 * PredefinedType after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcProtectiveDeviceType : IfcFlowControllerType
    {
        // Attributes      
        public IfcProtectiveDeviceTypeEnum? PredefinedType;

        // Constructor
        public IfcProtectiveDeviceType()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Indices outside 0 to 9 match no case and are ignored.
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
                    // Null explicitly clears PredefinedType, unlike the reference fields
                    // elsewhere. Otherwise the value's ToString() goes to Enum.Parse, which
                    // matches member names case-sensitively and also accepts numeric text. For
                    // example, "3" yields the value 3 even when no member has it, while an unknown
                    // name throws ArgumentException.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcProtectiveDeviceTypeEnum) System.Enum.Parse(typeof(IfcProtectiveDeviceTypeEnum), attribute.ToString());
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // The nullable enum is boxed into the list as either null or the enum value, so this
            // entry is always present.
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
