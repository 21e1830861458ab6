/*
 * Center-line profile that adds a thickness at slot 3. Parse forwards slots 0 to 2 to
 * IfcArbitraryOpenProfileDef and GetAttributes appends Thickness after the base list.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCenterLineProfileDef : IfcArbitraryOpenProfileDef
    {
        public IfcCenterLineProfileDef() { }

        public IfcPositiveLengthMeasure Thickness;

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
                    // Null keeps the previous Thickness. A ready IfcPositiveLengthMeasure is
                    // stored as is, and a boxed double such as 0.2 is wrapped as new
                    // IfcPositiveLengthMeasure(0.2).
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Thickness = attribute as IfcPositiveLengthMeasure;
                        else
                            Thickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(Thickness);
            return val;
        }
    }
}
