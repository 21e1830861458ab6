/*
 * Three-dimensional operator with separate second and third scale factors. Parse forwards slots 0
 * to 4, including Axis3 at slot 4, to IfcCartesianTransformationOperator3D and reads Scale2 and
 * Scale3 from slots 5 and 6. GetAttributes appends both after the base list in that order.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCartesianTransformationOperator3DnonUniform : IfcCartesianTransformationOperator3D
    {
        public IfcCartesianTransformationOperator3DnonUniform()
        {
        }
        public double Scale2;
        public double Scale3;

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
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    // A null slot leaves the scale at its current value, 0 on a fresh object.
                    // Otherwise the slot must hold a boxed double, or the unboxing cast throws
                    // InvalidCastException.
                    if (attribute != null)
                        Scale2 = (double)attribute;
                    break;
                case 6:
                    if (attribute != null)
                        Scale3 = (double)attribute;
                    break;
                // Slots above 6 are dropped without error.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            // Unset (zero) scales are written as null so the optional values stay absent.
            List<object> val = base.GetAttributes();
            val.Add(Scale2 != 0 ? (object)Scale2 : null);
            val.Add(Scale3 != 0 ? (object)Scale3 : null);

            return val;
        }
    }
}
