/*
 * Holds a face as an ordered list of bounding loops. Parse fills Bounds from position 0, and
 * GetAttributes appends Bounds after the base values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFace                                  = ENTITY
    //  IfcTopologicalRepresentationItem
    //      Bounds                          : LIST [1:?] OF IfcFaceBound;
    //END_ENTITY;
    public class IfcFace : IfcTopologicalRepresentationItem
    {
        #region Attributes

        /// <summary>
        /// IFC Type : LIST [1:?] OF IfcFaceBound
        /// </summary>
        public List<IfcFaceBound> Bounds;

        #endregion



        #region Constructor

        public IfcFace() : base() { }

        #endregion



        #region Methods


        /// <summary>
        /// Only position 0 with a non-null value has any effect. The base Parse is not called here,
        /// and every other position is ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            if (System.Convert.ToInt32(atbIndex) == 0 && attribute != null)
            {
                // Expects a List<object> in which every item is an IfcFaceBound; subclasses such
                // as IfcFaceOuterBound pass the cast. Bounds is replaced on each call rather than
                // extended.
                var atb = attribute as List<object>;

                Bounds = new List<IfcFaceBound>();
                foreach (var item in atb)
                {
                    Bounds.Add((IfcFaceBound)item);
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(Bounds);
            return objs;
        }


        #endregion


    }
}
