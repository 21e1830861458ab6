/*
 * Abstract base for flow fitting types, such as duct, pipe and cable carrier fittings, adding
 * nothing to IfcDistributionFlowElementType. Parse forwards positions 0 to 8, and GetAttributes
 * returns the inherited list unchanged.
 */
namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFlowFittingType = ENTITY
    //  IfcDistributionFlowElementType
    //    ABSTRACT SUPERTYPE OF(ONEOF
    //      (IfcCableCarrierFittingType, IfcDuctFittingType, IfcPipeFittingType, IfcJunctionBoxType))
    //  END_ENTITY;
    public abstract class IfcFlowFittingType : IfcDistributionFlowElementType
    {
        #region Constructor

        public IfcFlowFittingType() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// Positions 0 to 8 reach the base Parse. Higher positions stop here, even when a subclass
        /// passes them down.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3: base.Parse(attribute, atbIndex); break;
                case 4: base.Parse(attribute, atbIndex); break;
                case 5: base.Parse(attribute, atbIndex); break;
                case 6: base.Parse(attribute, atbIndex); break;
                case 7: base.Parse(attribute, atbIndex); break;
                case 8: base.Parse(attribute, atbIndex); break;
                default: break;
            }
        }

        /// <summary>
        /// Returns the base list itself, so subclasses see exactly the inherited attributes in
        /// order.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

        #endregion
    }
}
