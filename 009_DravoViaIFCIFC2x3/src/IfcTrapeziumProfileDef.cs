/*
 * Describes a trapezium-shaped profile by four measures that follow the three attributes owned by
 * IfcParameterizedProfileDef. Parse gives indices 0 to 2 to the base. For indices 3 to 6 it either
 * keeps a measure object already of the right type or builds one from a boxed double, and a null
 * input leaves the field untouched. GetAttributes appends BottomXDim, TopXDim, YDim and TopXOffset
 * after the base list in the same order as parse indices 3 to 6.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTrapeziumProfileDef : IfcParameterizedProfileDef 
    {
        //  ATTRIBUTE BottomXDim : IfcPositiveLengthMeasure;
        //  ATTRIBUTE TopXDim : IfcPositiveLengthMeasure;
        //  ATTRIBUTE YDim : IfcPositiveLengthMeasure;
        //  ATTRIBUTE TopXOffset : IfcLengthMeasure;
        // END_ENTITY;

        #region ATTRIBUTE

        public IfcPositiveLengthMeasure BottomXDim;
        public IfcPositiveLengthMeasure TopXDim;
        public IfcPositiveLengthMeasure YDim;
        /// <summary>
        /// TopXOffset is the only one of the four that uses IfcLengthMeasure rather than
        /// IfcPositiveLengthMeasure, so it has its own type test and constructor below.
        /// </summary>
        public IfcLengthMeasure TopXOffset;

        #endregion

        public IfcTrapeziumProfileDef() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcTrapeziumProfileDef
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
                // ATTRIBUTE BottomXDim : IfcPositiveLengthMeasure;
                case 3:
                    // A null attribute leaves BottomXDim as it was; for a new object it stays
                    // null, and GetAttributes then reports a null entry.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.BottomXDim = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            // For example, a boxed 300.0 becomes new
                            // IfcPositiveLengthMeasure(300.0). Parse itself applies no range check
                            // to the number.
                            this.BottomXDim = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE TopXDim : IfcPositiveLengthMeasure;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.TopXDim = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.TopXDim = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE YDim : IfcPositiveLengthMeasure;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.YDim = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.YDim = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE TopXOffset : IfcLengthMeasure;
                case 6:
                    if (attribute != null)
                    {
                        // The type test is against IfcLengthMeasure, so any other measure type
                        // falls through to the double cast below.
                        if (attribute is IfcLengthMeasure)
                        {
                            this.TopXOffset = attribute as IfcLengthMeasure;
                        }
                        else
                        {
                            // A boxed double such as 50.0 is wrapped as given, and any other
                            // non-measure type fails the unboxing cast with InvalidCastException.
                            this.TopXOffset = new IfcLengthMeasure((double)attribute);
                        }
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The order here must stay aligned with Parse indices 3 to 6, since readers of the
            // list rely on position.
            attributes.Add(this.BottomXDim);
            attributes.Add(this.TopXDim);
            attributes.Add(this.YDim);
            attributes.Add(this.TopXOffset);
            return attributes;
        }

    }
}
