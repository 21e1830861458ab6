/*
 * Holds a cone's height and bottom radius on top of the base primitive. Index 0 goes to the base
 * class, indices 1 and 2 fill Height and BottomRadius, and higher indices are ignored.
 * GetAttributes appends those two values in that order after the base attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRightCircularCone : IfcCsgPrimitive3D
    {
        public IfcPositiveLengthMeasure Height;
        public IfcPositiveLengthMeasure BottomRadius;

        public IfcRightCircularCone()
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
                        // Accepts the measure type itself or a boxed double such as 3.0, which
                        // becomes new IfcPositiveLengthMeasure(3.0). Other types throw
                        // InvalidCastException, and null leaves Height unset.
                        if (attribute is IfcPositiveLengthMeasure)
                            Height = attribute as IfcPositiveLengthMeasure;
                        else
                            Height = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            BottomRadius = attribute as IfcPositiveLengthMeasure;
                        else
                            BottomRadius = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(Height);
            atbs.Add(BottomRadius);
            return atbs;
        }
    }
}
