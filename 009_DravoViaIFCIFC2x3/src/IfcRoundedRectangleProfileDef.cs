/*
 * Adds a corner rounding radius to the rectangle profile. Indices 0–4 go to the base class, index
 * 5 fills RoundingRadius, and GetAttributes appends it after the base attributes.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRoundedRectangleProfileDef : IfcRectangleProfileDef
    {
        public IfcPositiveLengthMeasure RoundingRadius;

        public IfcRoundedRectangleProfileDef()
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
                    if (attribute != null)
                    {
                        // An existing measure is kept, and a boxed double such as 5.0 is wrapped
                        // as new IfcPositiveLengthMeasure(5.0). Any other type throws
                        // InvalidCastException. Null leaves RoundingRadius unset, so it stays null
                        // unless index 5 carries a value.
                        if (attribute is IfcPositiveLengthMeasure)
                            RoundingRadius = attribute as IfcPositiveLengthMeasure;
                        else
                            RoundingRadius = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(RoundingRadius);
            return atbs;
        }
    }
}
