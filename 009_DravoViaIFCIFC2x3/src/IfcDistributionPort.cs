/*
 * Adds a nullable flow-direction enum at index 7, after the port base handles indices 0 to 6.
 * GetAttributes appends it after the base attribute list, in the same position.
 */
using System;
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDistributionPort : IfcPort
    {
        public IfcFlowDirectionEnum? FlowDirection;

        public IfcDistributionPort() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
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
                    case 7:
                        // Null clears the field explicitly, so GetAttributes then appends null
                        // rather than a default member.
                        if (attribute == null) { this.FlowDirection = null; break; }
                        // Matches by exact, case-sensitive member name, and an unknown name throws
                        // ArgumentException. A numeric string converts even if no member has that
                        // value.
                        this.FlowDirection = (IfcFlowDirectionEnum)Enum.Parse(typeof(IfcFlowDirectionEnum), attribute.ToString());
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.FlowDirection);
            return attributeList;
        }
    }
}
