/*
 * Reads and writes the attributes of a footing element. Indices 0 to 7 go to IfcBuildingElement,
 * and index 8 holds an optional predefined type parsed from its name. GetAttributes appends that
 * type after the inherited values.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System;
    using System.Collections.Generic;

    public class IfcFooting : IfcBuildingElement
    {
        public IfcFootingTypeEnum? PredefinedType;

        public IfcFooting() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    // Text that is not a member of IfcFootingTypeEnum makes Enum.Parse throw
                    // ArgumentException; a null attribute resets the field to null.
                    if (attribute != null) PredefinedType = (IfcFootingTypeEnum)Enum.Parse(typeof(IfcFootingTypeEnum), attribute.ToString());
                    else PredefinedType = null;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
