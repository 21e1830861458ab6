/*
 * Holds a solid formed by sweeping a profile along a direction for a given depth. Positions 0 and
 * 1 go to the swept-area base class, position 2 sets ExtrudedDirection and position 3 sets Depth.
 * GetAttributes appends the two in that order after the base values.
 */
namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcExtrudedAreaSolid = ENTITY
    //  IfcSweptAreaSolid
    //      ExtrudedDirection               : IfcDirection;
    //    Depth                             : IfcPositiveLengthMeasure;
    //  WHERE
    //    WR1 : IfcDotProduct(IfcDirection([0., 0., 1.]),
    //      ExtrudedDirection) < 1.;
    //END_ENTITY;

    public class IfcExtrudedAreaSolid : IfcSweptAreaSolid
    {
        #region Attributes

        /// <summary>
        /// IFC Type : IfcDirection
        /// </summary>
        public IfcDirection ExtrudedDirection;

        /// <summary>
        /// IFC Type : IfcPositiveLengthMeasure
        /// (>0.0, &lt;=∞)
        /// </summary>
        public IfcPositiveLengthMeasure Depth;

        #endregion



        #region Constructor

        public IfcExtrudedAreaSolid() : base() { }

        #endregion



        #region Methods

        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex);break;
                // The value must already be an IfcDirection object; anything else throws
                // InvalidCastException. Null leaves the direction unset.
                case 2: if( attribute != null) ExtrudedDirection = (IfcDirection)attribute; break;
                case 3:
                    if (attribute != null)
                    {
                        // Depth takes an IfcPositiveLengthMeasure as is, or a boxed double, which
                        // is wrapped. A boxed 3.0 becomes a new measure, but a boxed int 3 fails
                        // the unboxing cast with InvalidCastException.
                        if (attribute is IfcPositiveLengthMeasure)
                            Depth = attribute as IfcPositiveLengthMeasure;
                        else
                            Depth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Null fields are still appended, so the list always ends with direction then depth.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(ExtrudedDirection);
            objs.Add(Depth);
            return objs;
        }

        #endregion
    }
}
