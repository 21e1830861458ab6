/*
 * Defines a Z-shaped profile by six lengths on top of a parameterized profile. Parse forwards
 * indices 0 to 2 to the base and fills the six length fields from indices 3 to 8. Each length
 * accepts an IfcPositiveLengthMeasure or a boxed double, and a null attribute leaves the field
 * unchanged. GetAttributes appends the six lengths after the base entries in the same order.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcZShapeProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// All six lengths start null and map to indices 3 to 8 in declaration order.
        /// </summary>
        public IfcPositiveLengthMeasure Depth;
        public IfcPositiveLengthMeasure FlangeWidth;
        public IfcPositiveLengthMeasure WebThickness;
        public IfcPositiveLengthMeasure FlangeThickness;
        /// <summary>
        /// The two radii use the same type as the other lengths, and they are likewise left null
        /// when their attribute is null.
        /// </summary>
        public IfcPositiveLengthMeasure FilletRadius;
        public IfcPositiveLengthMeasure EdgeRadius;

        public IfcZShapeProfileDef()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Only indices 0 to 8 match a case; any other index leaves the profile unchanged.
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
                        // An existing IfcPositiveLengthMeasure is stored by reference, so the
                        // profile and the caller share it; a boxed double such as 200.0 is wrapped
                        // in a new measure holding 200.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.Depth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // Unboxing requires an exact double, so a boxed int such as 200, or a
                            // string, throws InvalidCastException.
                            this.Depth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FlangeWidth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.FlangeWidth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.WebThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.WebThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FlangeThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.FlangeThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        // A profile without radii keeps FilletRadius and EdgeRadius null, and they
                        // appear as null entries in GetAttributes.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FilletRadius = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.FilletRadius = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.EdgeRadius = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.EdgeRadius = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // Depth comes first and EdgeRadius last, mirroring indices 3 to 8.
            List<Object> list = base.GetAttributes();
            list.Add(this.Depth);
            list.Add(this.FlangeWidth);
            list.Add(this.WebThickness);
            list.Add(this.FlangeThickness);
            list.Add(this.FilletRadius);
            list.Add(this.EdgeRadius);
            return list;
        }
    }
}
