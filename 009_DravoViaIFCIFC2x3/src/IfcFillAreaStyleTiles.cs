/*
 * Holds a tiled fill: the repeat pattern, the set of tile shapes and a scale. Parse reads them
 * from positions 0 to 2 without calling the base class. GetAttributes appends them in the same
 * order after the base values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFillAreaStyleTiles = ENTITY
    //  IfcGeometricRepresentationItem;
    //    TilingPattern                     : IfcOneDirectionRepeatFactor;
    //  Tiles                             : SET[1:?] OF IfcFillAreaStyleTileShapeSelect;
    //  TilingScale                       : IfcPositiveRatioMeasure;
    //  END_ENTITY;
    public class IfcFillAreaStyleTiles : IfcGeometricRepresentationItem, IfcFillStyleSelect
    {
        #region Attributes
        public IfcOneDirectionRepeatFactor TilingPattern;
        public List<IfcFillAreaStyleTileShapeSelect> Tiles;
        public IfcPositiveRatioMeasure TilingScale;
        #endregion

        #region Constructor

        public IfcFillAreaStyleTiles() : base() { }

        #endregion

        #region Methods
        /// <summary>
        /// Null at any position leaves that field unset, and positions above 2 are ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: if (attribute != null) TilingPattern = (IfcOneDirectionRepeatFactor)attribute; break;
                case 1: if (attribute != null)
                    {
                        // Each element of the incoming List<object> is cast to
                        // IfcFillAreaStyleTileShapeSelect, so only classes implementing that
                        // marker are accepted. Tiles is replaced on each call.
                        var atb = attribute as List<object>;
                        Tiles = new List<IfcFillAreaStyleTileShapeSelect>();
                        foreach (var item in atb)
                        {
                            Tiles.Add((IfcFillAreaStyleTileShapeSelect)item);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // The scale takes an IfcPositiveRatioMeasure as is, or a boxed double,
                        // which is wrapped. A boxed 0.5 becomes a new measure, while a boxed int 1
                        // throws InvalidCastException.
                        if (attribute is IfcPositiveRatioMeasure)
                            TilingScale = attribute as IfcPositiveRatioMeasure;
                        else
                            TilingScale = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                default: break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(TilingPattern);
            objs.Add(Tiles);
            objs.Add(TilingScale);
            return objs;
        }

        #endregion
    }
}
