/*
 * Parses an oriented edge. Indices 0 and 1 go to the base class, index 2 holds the wrapped edge
 * and index 3 the orientation flag, and both are appended after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOrientedEdge : IfcEdge
    {
        public IfcEdge EdgeElement;
        public bool Orientation;
        public IfcOrientedEdge() { }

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
                    if (attribute != null) EdgeElement = (IfcEdge)attribute;
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // The flag is reset to false first and set true only for text that
                        // upper-cases to .T. or TRUE. For example, .t. and a boxed bool true
                        // (which prints as True) both give true, while .F. or any other text gives
                        // false. Null leaves the flag unchanged.
                        Orientation = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE") Orientation = true;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(EdgeElement);
            attributeList.Add(Orientation);
            return attributeList;
        }
    }
}
