/*
 * Describes an elliptical profile by two semi-axis lengths at indices 3 and 4, after indices 0 to
 * 2, which IfcParameterizedProfileDef parses. GetAttributes appends SemiAxis1, then SemiAxis2, to
 * the base list in index order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEllipseProfileDef
    //   SUBTYPE OF (IfcParameterizedProfileDef);
    //      SemiAxis1 : IfcPositiveLengthMeasure;
    //      SemiAxis2 : IfcPositiveLengthMeasure;
    // END_ENTITY;

    public class IfcEllipseProfileDef : IfcParameterizedProfileDef
    {
        public IfcPositiveLengthMeasure SemiAxis1;
        public IfcPositiveLengthMeasure SemiAxis2;

        public IfcEllipseProfileDef() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 3:
                    // Uses the same wrapping as IfcEllipse but at indices 3 and 4. An existing
                    // measure is reused, a boxed double such as 1.2 becomes new
                    // IfcPositiveLengthMeasure(1.2), and null keeps the prior value.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) SemiAxis1 = attribute as IfcPositiveLengthMeasure;
                        else SemiAxis1 = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) SemiAxis2 = attribute as IfcPositiveLengthMeasure;
                        else SemiAxis2 = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                // Indices 0 to 2 belong to the base profile definition; any index above 4 is
                // dropped.
                case 0:
                case 1:
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(SemiAxis1);
            atbs.Add(SemiAxis2);
            return atbs;
        }
    }
}
