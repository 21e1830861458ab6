/*
 * Represents a manifold solid whose boundary is made of planar faces. It adds no attributes, and
 * only position 0 is passed on to IfcManifoldSolidBrep.
 */
namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFacetedBrep                           = ENTITY
    //  IfcManifoldSolidBrep
    //  WHERE
    //    WR31 : IfcFaceBasedSurfaceModel.CheckConnectivity(Outer);
    //END_ENTITY;

    public class IfcFacetedBrep : IfcManifoldSolidBrep
    {
        #region Constructor

        public IfcFacetedBrep() : base() { }

        #endregion


        #region Methods

        /// <summary>
        /// Any position other than 0 is ignored here, even if the base class could read it.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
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
