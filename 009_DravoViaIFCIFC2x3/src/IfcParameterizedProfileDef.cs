/*
 * Abstract profile base that forwards indices 0 and 1 to its base class and keeps index 2 as a 2D
 * placement, appended after the base attributes. A null leaves Position unset, and other indices
 * are ignored.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcParameterizedProfileDef : IfcProfileDef
    {
        public IfcAxis2Placement2D Position;
        public IfcParameterizedProfileDef() { }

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
                    // Throws InvalidCastException when the value is not an IfcAxis2Placement2D.
                    if (attribute != null) Position = (IfcAxis2Placement2D)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(Position);
            return attributeList;
        }
    }
}
