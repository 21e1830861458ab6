/*
 * Circle defined by the inherited conic attribute in slot 0 and a radius in slot 1. GetAttributes
 * appends Radius after the base list.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCircle : IfcConic
    {
        public IfcCircle() { }

        public IfcPositiveLengthMeasure Radius;

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // Null keeps the prior Radius, and a boxed double such as 5.0 becomes new
                    // IfcPositiveLengthMeasure(5.0). Slots past 1 are ignored.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Radius = attribute as IfcPositiveLengthMeasure;
                        else
                            Radius = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(Radius);
            return val;
        }
    }
}
