/*
 * Holds a C-shaped profile's six dimensions on top of the parameterized profile attributes. Parse
 * forwards slots 0 to 2 to IfcParameterizedProfileDef and maps slots 3 to 8 onto its own measure
 * fields in declaration order. GetAttributes appends the same fields in the same order after the
 * base list. Reordering or adding a field means changing the Parse case numbers and the Add calls
 * together.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{

    public class IfcCShapeProfileDef : IfcParameterizedProfileDef
    {
        public IfcCShapeProfileDef() { }
        public IfcPositiveLengthMeasure Depth;
        public IfcPositiveLengthMeasure Width;
        public IfcPositiveLengthMeasure WallThickness;
        public IfcPositiveLengthMeasure Girth;
        public IfcPositiveLengthMeasure InternalFilletRadius;
        public IfcPositiveLengthMeasure CentreOfGravityInX;

        public override void Parse(object attribute, int atbIndex)
        {
            // Every own field follows one rule. Null leaves the field unchanged, an
            // IfcPositiveLengthMeasure is stored as the same reference, and anything else is
            // unboxed as double and wrapped. For example, slot 5 holding a boxed 4.0 sets
            // WallThickness to new IfcPositiveLengthMeasure(4.0), while a boxed int there throws
            // InvalidCastException.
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
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Depth = attribute as IfcPositiveLengthMeasure;
                        else
                            Depth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Width = attribute as IfcPositiveLengthMeasure;
                        else
                            Width = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            WallThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            WallThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Girth = attribute as IfcPositiveLengthMeasure;
                        else
                            Girth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            InternalFilletRadius = attribute as IfcPositiveLengthMeasure;
                        else
                            InternalFilletRadius = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 8:
                    // CentreOfGravityInX is held as a positive length measure like the other five
                    // fields, so a value read here goes through the same wrap-or-reuse step.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            CentreOfGravityInX = attribute as IfcPositiveLengthMeasure;
                        else
                            CentreOfGravityInX = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                default:
                    // Slots above 8 are ignored without error.
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            // Position in this list is the contract with Parse. When the base list carries slots 0
            // to 2, Depth lands at position 3 and CentreOfGravityInX at position 8, matching the
            // case numbers above.
            List<object> val = base.GetAttributes();
            val.Add(Depth);
            val.Add(Width);
            val.Add(WallThickness);
            val.Add(Girth);
            val.Add(InternalFilletRadius);
            val.Add(CentreOfGravityInX);

            return val;
        }
    }
}
