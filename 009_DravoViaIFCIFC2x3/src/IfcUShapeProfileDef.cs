/*
 * Describes a U-shaped profile by eight measures that follow the three attributes owned by
 * IfcParameterizedProfileDef. Parse gives indices 0 to 2 to the base. For indices 3 to 10 it
 * stores a measure already of the expected type or wraps a boxed double in a new one. A null
 * attribute leaves the field as it was, so optional values that are never given stay null.
 * GetAttributes appends the eight fields after the base list in the same order as their parse
 * indices.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcUShapeProfileDef : IfcParameterizedProfileDef 
    {
        // ATTRIBUTE Depth : IfcPositiveLengthMeasure;
        // ATTRIBUTE FlangeWidth : IfcPositiveLengthMeasure;
        // ATTRIBUTE WebThickness : IfcPositiveLengthMeasure;
        // ATTRIBUTE FlangeThickness : IfcPositiveLengthMeasure;
        // ATTRIBUTE FilletRadius : OPTIONAL IfcPositiveLengthMeasure;
        // ATTRIBUTE EdgeRadius : OPTIONAL IfcPositiveLengthMeasure;
        // ATTRIBUTE FlangeSlope : OPTIONAL IfcPlaneAngleMeasure;
        // ATTRIBUTE CentreOfGravityInX : OPTIONAL IfcPositiveLengthMeasure;
        // END_ENTITY;

        #region ATTRIBUTE

        public IfcPositiveLengthMeasure Depth;
        public IfcPositiveLengthMeasure FlangeWidth;
        public IfcPositiveLengthMeasure WebThickness;
        public IfcPositiveLengthMeasure FlangeThickness;
        /// <summary>
        /// The fields from here on are optional attributes and stay null when no value is supplied
        /// for their index.
        /// </summary>
        public IfcPositiveLengthMeasure FilletRadius;
        public IfcPositiveLengthMeasure EdgeRadius;
        /// <summary>
        /// FlangeSlope is the only angle among the fields and is wrapped as IfcPlaneAngleMeasure;
        /// Parse does no unit conversion on it.
        /// </summary>
        public IfcPlaneAngleMeasure FlangeSlope;
        public IfcPositiveLengthMeasure CentreOfGravityInX;

        #endregion


        public IfcUShapeProfileDef() : base() 
        { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcUShapeProfileDef
                // ATTRIBUTE ProfileType : IfcProfileTypeEnum;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ProfileName : OPTIONAL IfcLabel;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Position : OPTIONAL IfcAxis2Placement2D;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Depth : IfcPositiveLengthMeasure;
                case 3:
                    // Although Depth is mandatory in the schema, a null attribute is simply
                    // skipped here: Depth stays null and no error is raised.
                    if (attribute != null)
                    {
                        // A measure object passed in is stored as the same reference, so it is
                        // shared with whoever created it.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.Depth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // For example, a boxed 200.0 becomes new
                            // IfcPositiveLengthMeasure(200.0). A boxed int or a string fails the
                            // unboxing cast with InvalidCastException.
                            this.Depth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE Flangewidth : IfcPositiveLengthMeasure;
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
                // ATTRIBUTE WebThickness : IfcPositiveLengthMeasure;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.WebThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // WebThickness uses the same conversion as Depth. Parse checks neither
                            // that the value is positive nor how it relates to FlangeWidth.
                            this.WebThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE FlangeThickness : IfcPositiveLengthMeasure;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FlangeThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // FlangeThickness follows the same rule, and its value is stored as
                            // given.
                            this.FlangeThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE FilletRadius : OPTIONAL IfcPositiveLengthMeasure;
                case 7:
                    // An omitted optional value arrives as null and leaves FilletRadius null.
                    if (attribute != null)
                    {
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
                // ATTRIBUTE EdgeRadius : OPTIONAL IfcPositiveLengthMeasure;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.EdgeRadius = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // EdgeRadius is wrapped exactly like the other positive lengths.
                            this.EdgeRadius = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE FlangeSlope : OPTIONAL IfcPlaneAngleMeasure;
                case 9:
                    if (attribute != null)
                    {
                        // The type test uses IfcPlaneAngleMeasure, so a length measure passed here
                        // is not stored directly; it falls to the double cast, which throws
                        // InvalidCastException.
                        if (attribute is IfcPlaneAngleMeasure)
                        {
                            this.FlangeSlope = attribute as IfcPlaneAngleMeasure;
                        }
                        else
                        {
                            // A boxed double such as 0.1 is wrapped as it is, in whatever angle
                            // unit the source uses.
                            this.FlangeSlope = new IfcPlaneAngleMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE CentreOfGravityInX : OPTIONAL IfcPositiveLengthMeasure;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.CentreOfGravityInX = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // CentreOfGravityInX uses the positive length type, like the
                            // dimensions above.
                            this.CentreOfGravityInX = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The order must run from Depth to CentreOfGravityInX to line up with parse indices 3
            // to 10.
            attributes.Add(this.Depth);
            attributes.Add(this.FlangeWidth);
            attributes.Add(this.WebThickness);
            attributes.Add(this.FlangeThickness);
            attributes.Add(this.FilletRadius);
            attributes.Add(this.EdgeRadius);
            attributes.Add(this.FlangeSlope);
            attributes.Add(this.CentreOfGravityInX);
            return attributes;
        }

    }
}
