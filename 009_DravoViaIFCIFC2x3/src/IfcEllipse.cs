/*
 * Models an ellipse as a conic with two semi-axis lengths at indices 1 and 2, while index 0 goes
 * to IfcConic. GetAttributes appends SemiAxis1, then SemiAxis2, after the base entries.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEllipse
    //   SUBTYPE OF (IfcConic);
    //      SemiAxis1 : IfcPositiveLengthMeasure;
    //      SemiAxis2 : IfcPositiveLengthMeasure;
    // END_ENTITY;

    public class IfcEllipse : IfcConic
    {
        public IfcPositiveLengthMeasure SemiAxis1;
        public IfcPositiveLengthMeasure SemiAxis2;

        public IfcEllipse() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 1:
                    // A value that is already an IfcPositiveLengthMeasure is stored directly.
                    // Otherwise it must be a boxed double, so 2.5 becomes new
                    // IfcPositiveLengthMeasure(2.5). Null leaves the axis unset.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) SemiAxis1 = attribute as IfcPositiveLengthMeasure;
                        else SemiAxis1 = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) SemiAxis2 = attribute as IfcPositiveLengthMeasure;
                        else SemiAxis2 = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                // Only index 0 is passed up; indices above 2 match no case and are ignored.
                case 0:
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
