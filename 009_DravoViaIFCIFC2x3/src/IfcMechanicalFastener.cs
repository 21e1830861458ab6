/*
 * Adds nominal diameter and length to the fastener element: Parse passes indices 0 to 7 to
 * IfcFastener and wraps indices 8 and 9 as positive length measures, and GetAttributes appends
 * both after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMechanicalFastener : IfcFastener
    {
        public IfcPositiveLengthMeasure NominalDiameter;
        public IfcPositiveLengthMeasure NominalLength;

        public IfcMechanicalFastener() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Indices 0 to 7 are forwarded without inspection; an index above 9 matches no
                // case and is ignored.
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
                    // A null attribute keeps any earlier diameter rather than clearing it.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            NominalDiameter = attribute as IfcPositiveLengthMeasure ;
                        }
                        else
                        {
                            // A raw diameter must be a boxed double, for example 0.016 becomes an
                            // IfcPositiveLengthMeasure built from 0.016; a boxed int fails the
                            // unboxing cast.
                            NominalDiameter = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            NominalLength = attribute as IfcPositiveLengthMeasure ;
                        }
                        else
                        {
                            NominalLength = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Diameter comes before length, matching parse indices 8 and 9; either entry may be
            // null.
            baseAttributes.Add(NominalDiameter);
            baseAttributes.Add(NominalLength);
            return baseAttributes;
        }

    }
}
