/*
 * Adds a rounding radius to the edge feature. Indices 0–8 are forwarded to the base class, index 9
 * fills Radius, and any higher index is ignored. GetAttributes appends Radius after the base
 * attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRoundedEdgeFeature : IfcEdgeFeature
    {
        /// <summary>
        /// Stays null until index 9 is parsed with a non-null value.
        /// </summary>
        public IfcPositiveLengthMeasure Radius;

        public IfcRoundedEdgeFeature()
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
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // Null leaves Radius as it was. An IfcPositiveLengthMeasure is stored as it
                    // is, and a boxed double such as 0.01 becomes new
                    // IfcPositiveLengthMeasure(0.01). A boxed float or int throws
                    // InvalidCastException, because unboxing needs the exact type.
                    if (attribute != null)
                    {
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
            atbs.Add(Radius);
            return atbs;
        }
    }
}
