/*
 * A building element type with a predefined kind: indices 0 to 8 go to IfcBuildingElementType, and
 * index 9 is read as the text of an IfcMemberTypeEnum member into the nullable PredefinedType.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMemberType : IfcBuildingElementType
    {
        public IfcMemberTypeEnum? PredefinedType;

        public IfcMemberType() {}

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
                    // Null clears PredefinedType; otherwise the attribute's ToString text goes
                    // through Enum.Parse, which is case-sensitive in this overload and throws
                    // ArgumentException for text that names no member.
                    if (attribute == null)
                    {
                        PredefinedType = null;
                    }
                    else
                    {PredefinedType = (IfcMemberTypeEnum)System.Enum.Parse(typeof(IfcMemberTypeEnum), attribute.ToString());}
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Added as a boxed nullable, so an unset type becomes a null entry after the base
            // attributes.
            baseAttributes.Add(PredefinedType);
            return baseAttributes;
        }

    }
}
