/*
 * Extends IfcRectangleProfileDef with a wall thickness and two fillet radii. The base handles
 * positions 0 to 4, and positions 5, 6 and 7 set WallThickness, InnerFilletRadius and
 * OuterFilletRadius. GetAttributes appends the three in that order, matching the Parse positions.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRectangleHollowProfileDef :  IfcRectangleProfileDef
    {
        // Attributes
        public IfcPositiveLengthMeasure WallThickness;
        public IfcPositiveLengthMeasure InnerFilletRadius;
        public IfcPositiveLengthMeasure OuterFilletRadius;

        // Constructor
        public IfcRectangleHollowProfileDef()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Indices above 7 have no case and are ignored.
            switch (atbIndex)
            {
                case 0:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 1:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 2:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 3:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 4:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 5:
                {
                    if (attribute == null) break;
                    // An IfcPositiveLengthMeasure is kept as given. A boxed double such as 0.01 is
                    // wrapped as new IfcPositiveLengthMeasure(0.01). Parse itself does not check
                    // the sign of the double.
                    if (attribute is IfcPositiveLengthMeasure)
                        WallThickness = attribute as IfcPositiveLengthMeasure;
                    else
                        WallThickness = new IfcPositiveLengthMeasure((double) attribute);
                    break;
                }    
                case 6:
                {
                    if (attribute == null) break;
                    // Each radius is handled independently. Null leaves that radius unchanged, and
                    // a boxed int throws on the double unboxing.
                    if (attribute is IfcPositiveLengthMeasure)
                        InnerFilletRadius = attribute as IfcPositiveLengthMeasure;
                    else
                        InnerFilletRadius = new IfcPositiveLengthMeasure((double) attribute);
                    break;
                }  
                case 7:
                {
                    if (attribute == null) break;
                    // Same wrapping as the inner radius, stored in OuterFilletRadius from position
                    // 7.
                    if (attribute is IfcPositiveLengthMeasure)
                        OuterFilletRadius = attribute as IfcPositiveLengthMeasure;
                    else
                        OuterFilletRadius = new IfcPositiveLengthMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            // Fields that were never set stay null and are still appended, so the list keeps one
            // entry for each of positions 5 to 7.
            attributes.Add(WallThickness);
            attributes.Add(InnerFilletRadius);
            attributes.Add(OuterFilletRadius);
            return attributes;
        }
    }
}
