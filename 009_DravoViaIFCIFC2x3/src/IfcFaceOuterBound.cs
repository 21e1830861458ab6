/*
 * Marks a face bound as the outer boundary of its face. It keeps IfcFaceBound's Bound and
 * Orientation and adds nothing of its own.
 */
namespace DravoVia.IFC.IFC2x3
{
    public class IfcFaceOuterBound : IfcFaceBound
    {
        #region Constructor

        public IfcFaceOuterBound() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// Forwards positions 0 and 1 unchanged to IfcFaceBound.Parse; positions above 1 are
        /// dropped.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                default: break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

        #endregion
    }
}
