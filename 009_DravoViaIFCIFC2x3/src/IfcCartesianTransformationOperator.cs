/*
 * Abstract base for Cartesian transformation operators, holding two axes, an origin and a uniform
 * scale in slots 0 to 3. Subclasses forward these slots here and add their own from slot 4 upward.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcCartesianTransformationOperator : IfcGeometricRepresentationItem
    {
        public IfcCartesianTransformationOperator() { }
        public IfcDirection Axis1;
        public IfcDirection Axis2;
        public IfcCartesianPoint LocalOrigin;
        public double Scale;

        public override void Parse(object attribute, int atbIndex)
        {
            // Nothing is forwarded to IfcGeometricRepresentationItem, so slot 0 is the first axis.
            // A null at any slot leaves the field as it was, which for Scale means it stays at the
            // double default 0.
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                        Axis1 = (IfcDirection)attribute;
                    break;

                case 1:
                    if (attribute != null)
                        Axis2 = (IfcDirection)attribute;
                    break;

                case 2:
                    if (attribute != null)
                        LocalOrigin = (IfcCartesianPoint)attribute;
                    break;

                case 3:
                    // The unboxing cast needs a boxed double exactly, so a boxed int would throw
                    // InvalidCastException.
                    if (attribute != null)
                        Scale = (double)attribute;
                    break;

                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Scale is a value type; an unset (zero) Scale is written as null so the optional
            // value stays absent.
            List<object> val = base.GetAttributes();
            val.Add(Axis1);
            val.Add(Axis2);
            val.Add(LocalOrigin);
            val.Add(Scale != 0 ? (object)Scale : null);
            return val;
        }
    }
}
