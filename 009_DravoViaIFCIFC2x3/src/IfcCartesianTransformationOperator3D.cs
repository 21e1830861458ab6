/*
 * Three-dimensional transformation operator that adds a third axis at slot 4, after the four
 * inherited slots. GetAttributes appends Axis3 after the base list in the same order.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCartesianTransformationOperator3D : IfcCartesianTransformationOperator
    {
        public IfcCartesianTransformationOperator3D() { }
        public IfcDirection Axis3;

        public override void Parse(object attribute, int atbIndex)
        {
            // Slots above 4 are ignored, so the non-uniform subclass parses slots 5 and 6 itself.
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
                    // Null keeps the prior Axis3, and a value of another reference type makes the
                    // cast throw InvalidCastException.
                    if (attribute != null)
                        Axis3 = (IfcDirection)attribute;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            List<object> val = base.GetAttributes();
            val.Add(Axis3);

            return val;
        }
    }
}
