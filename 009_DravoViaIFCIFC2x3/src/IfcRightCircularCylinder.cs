/*
 * Holds a cylinder's height and radius beyond the base primitive. Index 0 is passed to the base
 * class, indices 1 and 2 fill Height and Radius, and higher indices are ignored. GetAttributes
 * appends Height and then Radius after the base attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRightCircularCylinder : IfcCsgPrimitive3D
    {
        public IfcPositiveLengthMeasure Height;
        public IfcPositiveLengthMeasure Radius;

        public IfcRightCircularCylinder()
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
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Height = attribute as IfcPositiveLengthMeasure;
                        else
                            Height = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // A boxed double such as 0.5 becomes new IfcPositiveLengthMeasure(0.5),
                        // and an existing measure is kept as it is. A boxed int or a string throws
                        // InvalidCastException, and null leaves Radius unchanged.
                        if (attribute is IfcPositiveLengthMeasure)
                            Radius = attribute as IfcPositiveLengthMeasure;
                        else
                            Radius = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(Height);
            atbs.Add(Radius);
            return atbs;
        }
    }
}
