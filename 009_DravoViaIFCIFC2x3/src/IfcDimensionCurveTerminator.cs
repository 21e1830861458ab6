/*
 * Extends the terminator symbol with one enum attribute, Role, read at index 4 after the base
 * class takes indices 0 to 3. GetAttributes appends Role after the base attributes, so output
 * order follows parse order.
 */
using System;
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDimensionCurveTerminator : IfcTerminatorSymbol
    {
        public IfcDimensionExtentUsage? Role;

        public IfcDimensionCurveTerminator() : base()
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
                    case 4:
                        // A null input sets Role to null explicitly rather than keeping an earlier
                        // value.
                        if (attribute == null) { this.Role = null; break; }
                        // Enum.Parse is case-sensitive and throws ArgumentException for an unknown
                        // name. A numeric string such as "1" is accepted even if no member has
                        // that value.
                        this.Role = (IfcDimensionExtentUsage)Enum.Parse(typeof(IfcDimensionExtentUsage), attribute.ToString());
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.Role);
            return attributeList;
        }
    }
}
