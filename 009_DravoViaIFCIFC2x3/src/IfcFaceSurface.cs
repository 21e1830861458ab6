/*
 * Holds a face that lies on an underlying surface, together with a flag saying whether the two
 * share their sense. Position 0 goes to IfcFace for Bounds, position 1 sets FaceSurface and
 * position 2 sets SameSense. GetAttributes appends the latter two after the face values.
 */
namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFaceSurface                           = ENTITY
    //    IfcFace
    //  FaceSurface                     : IfcSurface;
    //    SameSense                       : BOOLEAN;
    //    END_ENTITY;
    public class IfcFaceSurface : IfcFace , IfcSurfaceOrFaceSurface
    {
        #region Attributes

        /// <summary>
        /// IFC Type : IfcSurface
        /// </summary>
        public IfcSurface FaceSurface;

        /// <summary>
        /// IFC Type : BOOLEAN
        /// </summary>
        public bool SameSense;

        #endregion

        #region Constructor

        public IfcFaceSurface() : base() { }

        #endregion



        #region Methods

        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                // Position 0 reaches IfcFace.Parse, which fills Bounds from a List<object>.
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: if (attribute != null) FaceSurface = (IfcSurface)attribute; break;
                case 2: if (attribute != null)
                    {
                        // Same rule as IfcFaceBound.Orientation: the flag starts at false and
                        // becomes true only for text that upper-cases to ".T." or "TRUE". A boxed
                        // true gives "True", so it counts, while ".F." does not.
                        SameSense = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE")
                            SameSense = true;
                    }
                    break;
                default: break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(FaceSurface);
            objs.Add(SameSense);

            return objs;
        }

        #endregion
    }
}
