/*
 * Holds the dimensions of a door lining as an IFC property set and moves them between a positional
 * attribute list and typed fields. Parse is called once per attribute with its zero-based
 * position. Positions 0 to 3 go to IfcPropertySetDefinition, 4 to 13 become length fields and 14
 * becomes the shape aspect. GetAttributes rebuilds the list in the same order by appending these
 * fields after the base attributes, so the two methods must keep matching positions.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDoorLiningProperties : IfcPropertySetDefinition
    {
        /// <summary>
        /// LiningDepth, LiningThickness, ThresholdDepth, ThresholdThickness, TransomThickness and
        /// the two casing fields use IfcPositiveLengthMeasure, while the three offsets use
        /// IfcLengthMeasure. Each field stays null until Parse receives a non-null value at its
        /// position.
        /// </summary>
        public IfcPositiveLengthMeasure LiningDepth;
        public IfcPositiveLengthMeasure LiningThickness;
        public IfcPositiveLengthMeasure ThresholdDepth;
        public IfcPositiveLengthMeasure ThresholdThickness;
        public IfcPositiveLengthMeasure TransomThickness;
        public IfcLengthMeasure TransomOffset;
        public IfcLengthMeasure LiningOffset;
        public IfcLengthMeasure ThresholdOffset;
        public IfcPositiveLengthMeasure CasingThickness;
        public IfcPositiveLengthMeasure CasingDepth;
        public IfcShapeAspect ShapeAspectStyle;


        public IfcDoorLiningProperties() : base() { }

        /// <summary>
        /// Routes one attribute by its position. Any position outside 0 to 14 falls through the
        /// switch and is ignored without error.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                // The first four positions belong to the inherited property set definition, so
                // they are passed unchanged to the base parser.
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
                    // A null attribute leaves LiningDepth as it is, so an omitted optional value
                    // keeps whatever the field held before, which is null on a new object.
                    if(attribute != null)
                    {
                        // Accepts either a measure that is already built or a raw number. The else
                        // branch is an unboxing cast, so the value must be a boxed double; a boxed
                        // int or a string throws InvalidCastException. For example, 0.05 becomes
                        // new IfcPositiveLengthMeasure(0.05).
                        if (attribute is IfcPositiveLengthMeasure)
                            LiningDepth = attribute as IfcPositiveLengthMeasure;
                        else
                            LiningDepth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            LiningThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            LiningThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                        break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            ThresholdDepth = attribute as IfcPositiveLengthMeasure;
                        else
                            ThresholdDepth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            ThresholdThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            ThresholdThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            TransomThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            TransomThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        // Offsets use the plain IfcLengthMeasure wrapper with the same rule: an
                        // IfcLengthMeasure is kept as it is, and any other value must unbox as a
                        // double.
                        if (attribute is IfcLengthMeasure)
                            TransomOffset = attribute as IfcLengthMeasure;
                        else
                            TransomOffset = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            LiningOffset = attribute as IfcLengthMeasure;
                        else
                            LiningOffset = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 11:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            ThresholdOffset = attribute as IfcLengthMeasure;
                        else
                            ThresholdOffset = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 12:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            CasingThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            CasingThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 13:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            CasingDepth = attribute as IfcPositiveLengthMeasure;
                        else
                            CasingDepth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 14:
                    if (attribute != null)
                        ShapeAspectStyle = (IfcShapeAspect)attribute;
                    break;
            }
        }

        /// <summary>
        /// Starts from the base list, which holds positions 0 to 3, then appends fields so that
        /// each list index matches its Parse position. Null fields are still added as null entries,
        /// which keeps later positions aligned; for instance, an unset TransomOffset still occupies
        /// index 9.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(LiningDepth);
            attributes.Add(LiningThickness);
            attributes.Add(ThresholdDepth);
            attributes.Add(ThresholdThickness);
            attributes.Add(TransomThickness);
            attributes.Add(TransomOffset);
            attributes.Add(LiningOffset);
            attributes.Add(ThresholdOffset);
            attributes.Add(CasingThickness);
            attributes.Add(CasingDepth);
            attributes.Add(ShapeAspectStyle);
            return attributes;
        }
    }
}
