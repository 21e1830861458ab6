/*
 * Two-dimensional transformation operator with no fields of its own. Parse forwards slots 0 to 3
 * to IfcCartesianTransformationOperator and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCartesianTransformationOperator2D : IfcCartesianTransformationOperator
    {
        public IfcCartesianTransformationOperator2D() { }


        public override void Parse(object attribute, int atbIndex)
        {
            // Slot 4 and above are dropped here, which is why
            // IfcCartesianTransformationOperator2DnonUniform reads slot 4 itself rather than
            // delegating it.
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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
