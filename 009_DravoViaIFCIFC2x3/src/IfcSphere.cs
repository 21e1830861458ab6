/*
 * Holds a sphere primitive. Parse passes index 0 to IfcCsgPrimitive3D and stores the radius at
 * index 1, and GetAttributes appends that radius after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcSphere : IfcCsgPrimitive3D
    {
        public IfcPositiveLengthMeasure Radius;

        public IfcSphere() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    if (attribute != null)
                    {
                        // Raw input must be a boxed double, so 2.5 becomes new
                        // IfcPositiveLengthMeasure(2.5). No sign check is made here, and null
                        // leaves the radius unchanged.
                        if (!(attribute is IfcPositiveLengthMeasure))
                            Radius = new IfcPositiveLengthMeasure((double)attribute);
                        else
                            Radius = attribute as IfcPositiveLengthMeasure;
                    }
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(Radius);
            return atbs;
        }
    }
}
