/*
 * Two-dimensional operator with a second scale factor. Slots 0 to 3 go to
 * IfcCartesianTransformationOperator2D and slot 4 sets Scale2. GetAttributes appends Scale2 after
 * the base list, so its position follows the base Scale.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCartesianTransformationOperator2DnonUniform : IfcCartesianTransformationOperator2D
    {
        public IfcCartesianTransformationOperator2DnonUniform()
        {
        }
        public double Scale2;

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
                    // Scale2 is not touched when the slot is null, so it keeps the double default
                    // 0. A non-null value must be a boxed double for the unboxing cast to succeed,
                    // otherwise InvalidCastException is thrown.
                    if (attribute != null)
                        Scale2 = (double)attribute;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            // An unset (zero) Scale2 is written as null so the optional value stays absent.
            List<object> val = base.GetAttributes();
            val.Add(Scale2 != 0 ? (object)Scale2 : null);

            return val;
        }
    }
}
