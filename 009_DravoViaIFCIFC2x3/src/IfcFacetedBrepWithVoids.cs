/*
 * Holds a faceted solid with closed shells marking its inner voids. Position 0 goes to
 * IfcManifoldSolidBrep and position 1 fills Voids. GetAttributes appends Voids after the base
 * values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFacetedBrepWithVoids                  = ENTITY
    //  IfcManifoldSolidBrep
    //  Voids                           : SET [1:?] OF IfcClosedShell;
    //  END_ENTITY;

    public class IfcFacetedBrepWithVoids : IfcManifoldSolidBrep
    {
        #region Attributes
        public List<IfcClosedShell> Voids;
        #endregion



        #region Constructor

        public IfcFacetedBrepWithVoids() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// A null value at position 1 leaves Voids as it was, and positions above 1 are ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: if (attribute != null)
                    {
                        // Every element of the incoming List<object> is cast to IfcClosedShell, so
                        // a mismatched element throws InvalidCastException. Voids is replaced, not
                        // merged, on each call.
                        var atb = attribute as List<object>;

                        Voids = new List<IfcClosedShell>();
                        foreach (var item in atb)
                        {
                            Voids.Add((IfcClosedShell)item);
                        }
                    }
                    break;
                default: break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(Voids);
            return objs;
        }

        #endregion
    }
}
