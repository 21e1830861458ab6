/*
 * Stores a single vector reference from index 0, ignores every other index, and appends the vector
 * after the base attributes. The type can be used wherever an IfcHatchLineDistanceSelect is
 * accepted.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOneDirectionRepeatFactor : IfcGeometricRepresentationItem, IfcHatchLineDistanceSelect
    {
        public IfcVector RepeatFactor;
        public IfcOneDirectionRepeatFactor() { }

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) if (attribute != null) RepeatFactor = (IfcVector)attribute;
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(RepeatFactor);
            return attributeList;
        }
    }
}
