/*
 * Holds one bounding loop of a face together with a flag for its direction. Parse reads the loop
 * from position 0 and the flag from position 1. GetAttributes appends both, in that order, after
 * the base values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFaceBound                             = ENTITY
    //    IfcTopologicalRepresentationItem
    //      Bound                           : IfcLoop;
    //    Orientation                     : BOOLEAN;
    //  END_ENTITY;

    public class IfcFaceBound : IfcTopologicalRepresentationItem
    {
        #region Attributes

        /// <summary>
        /// IFC Type : IfcLoop
        /// </summary>
        public IfcLoop Bound;

        /// <summary>
        /// IFC Type : BOOLEAN
        /// </summary>
        public bool Orientation;

        #endregion


        #region Constructor

        public IfcFaceBound() : base() { }

        #endregion



        #region Methods

        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                // The value must already be an IfcLoop object; null leaves Bound unset.
                case 0: if (attribute != null) Bound = (IfcLoop)attribute; break;
                case 1: if (attribute != null)
                    {
                        // Orientation is reset to false first, so any text other than the two
                        // accepted forms gives false. For example, ".t." and a boxed true, whose
                        // text is "True", both upper-case to an accepted form and give true, while
                        // ".F." or "yes" give false.
                        Orientation = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE")
                            Orientation = true;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Orientation is a plain bool, so it is appended as false even when position 1 was never
        /// parsed.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(Bound);
            objs.Add(Orientation);
            return objs;
        }

        #endregion
    }
}
