/*
 * Abstract base for relationship entities that adds no attributes of its own. Parse forwards
 * indices 0–3 to IfcRoot and ignores any other index, and GetAttributes returns IfcRoot's list
 * unchanged.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcRelationship : IfcRoot
    {
        public IfcRelationship()
        {

        }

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
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
