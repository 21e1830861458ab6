/*
 * Describes a window lining as a property set. Indices 0 to 3 go to the property-set base, indices
 * 4 to 7 fill four positive-length sizes, 8 to 11 fill four normalised-ratio offsets, and 12 takes
 * a shape aspect reference. Each measure accepts either its wrapper type or a boxed double, and a
 * null attribute leaves the field as it was. GetAttributes returns the base list followed by the
 * nine fields in the same order as their parse indices.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWindowLiningProperties : IfcPropertySetDefinition
    {
        /// <summary>
        /// The four length fields map to indices 4 to 7 in declaration order, and all start null.
        /// </summary>
        public IfcPositiveLengthMeasure LiningDepth;
        public IfcPositiveLengthMeasure LiningThickness;
        public IfcPositiveLengthMeasure TransomThickness;
        public IfcPositiveLengthMeasure MullionThickness;
        /// <summary>
        /// The four offset fields map to indices 8 to 11 in declaration order, and they are stored
        /// as ratio wrappers, not as raw doubles.
        /// </summary>
        public IfcNormalisedRatioMeasure FirstTransomOffset;
        public IfcNormalisedRatioMeasure SecondTransomOffset;
        public IfcNormalisedRatioMeasure FirstMullionOffset;
        public IfcNormalisedRatioMeasure SecondMullionOffset;
        /// <summary>
        /// Set from index 12; it holds a reference to an existing shape aspect, not a copy.
        /// </summary>
        public IfcShapeAspect ShapeAspectStyle;

        public IfcWindowLiningProperties()
        {
        }

        /// <summary>
        /// Called once per attribute index; unknown indices such as 13 fall through the switch and
        /// change nothing.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Indices 0 to 3 are read by the base; this class keeps no copy of them.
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
                    // Each length case keeps an IfcPositiveLengthMeasure instance by reference, so
                    // the same object may be shared with the caller. Otherwise the value must be a
                    // boxed double: for example, 0.075 becomes a new wrapper holding 0.075.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.LiningDepth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.LiningDepth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.LiningThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.LiningThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.TransomThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.TransomThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.MullionThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.MullionThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 8:
                    if (attribute != null)
                    {
                        // Offsets follow the same rule with IfcNormalisedRatioMeasure; a boxed
                        // float or int here throws InvalidCastException, because unboxing needs an
                        // exact double.
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.FirstTransomOffset = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.FirstTransomOffset = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.SecondTransomOffset = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.SecondTransomOffset = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.FirstMullionOffset = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.FirstMullionOffset = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 11:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            this.SecondMullionOffset = attribute as IfcNormalisedRatioMeasure;
                        }
                        else
                        {
                            this.SecondMullionOffset = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 12:
                    // A non-null value must already be an IfcShapeAspect, or the cast throws
                    // InvalidCastException; null leaves any earlier aspect in place.
                    if (attribute != null)
                    {
                        this.ShapeAspectStyle = (IfcShapeAspect)attribute;
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // Fields are appended in parse-index order 4 to 12, so positions after the base
            // entries stay the same whether or not a field was set; unset fields appear as null.
            List<Object> list = base.GetAttributes();
            list.Add(this.LiningDepth);
            list.Add(this.LiningThickness);
            list.Add(this.TransomThickness);
            list.Add(this.MullionThickness);
            list.Add(this.FirstTransomOffset);
            list.Add(this.SecondTransomOffset);
            list.Add(this.FirstMullionOffset);
            list.Add(this.SecondMullionOffset);
            list.Add(this.ShapeAspectStyle);
            return list;
        }
    }
}
