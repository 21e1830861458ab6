/*
 * Abstract base for features that add material to an element. It forwards positions 0 to 7 to
 * IfcFeatureElement and returns the inherited attribute list unchanged. The extra field mirrors
 * the inverse relation in the schema comment, and no Parse position fills it.
 */
namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFeatureElementAddition = ENTITY
    //  IfcFeatureElement
    //    ABSTRACT SUPERTYPE OF(ONEOF
    //      (IfcProjectionElement))
    //      SUBTYPE OF(IfcElement);
    //    INVERSE
    //      ProjectsElements : IfcRelProjectsElement FOR RelatedFeatureElement;
    //  END_ENTITY;
    public abstract class IfcFeatureElementAddition : IfcFeatureElement
    {
        #region Attributes

        public IfcRelProjectsElement ProjectsElements;

        #endregion



        #region Constructor

        public IfcFeatureElementAddition() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// Positions 0 to 7 pass through to IfcFeatureElement and then to IfcElement. Position 8 or
        /// higher is ignored here.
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
