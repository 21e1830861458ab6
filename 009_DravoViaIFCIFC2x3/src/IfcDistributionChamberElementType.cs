/*
 * Adds a nullable predefined-type enum at index 9 on top of the base attributes at indices 0 to 8.
 * GetAttributes appends it after the base list, mirroring the parse order.
 */
using System;
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDistributionChamberElementType : IfcDistributionFlowElementType
    {
        public IfcDistributionChamberElementTypeEnum? PredefinedType;

        public IfcDistributionChamberElementType() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch(atbIndex)
                {
                    case 0: base.Parse(attribute, atbIndex);
                        break;
                    case 1: base.Parse(attribute, atbIndex);
                        break;
                    case 2: base.Parse(attribute, atbIndex);
                        break;
                    case 3: base.Parse(attribute, atbIndex);
                        break;
                    case 4: base.Parse(attribute, atbIndex);
                        break;
                    case 5: base.Parse(attribute, atbIndex);
                        break;
                    case 6: base.Parse(attribute, atbIndex);
                        break;
                    case 7: base.Parse(attribute, atbIndex);
                        break;
                    case 8: base.Parse(attribute, atbIndex);
                        break;
                    case 9:
                        // Null sets the nullable field to null explicitly, so an omitted value
                        // reads back as null rather than as the enum's default member.
                        if (attribute == null) { this.PredefinedType = null; break; }
                        // The text form of the attribute must match a member name exactly, because
                        // the match is case-sensitive, or Enum.Parse throws ArgumentException. A
                        // numeric string is accepted even when it names no member.
                        this.PredefinedType = (IfcDistributionChamberElementTypeEnum)Enum.Parse(typeof(IfcDistributionChamberElementTypeEnum), attribute.ToString());
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.PredefinedType);
            return attributeList;
        }
    }
}
