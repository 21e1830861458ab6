/*
 * Holds a tile shape made from a single annotation symbol occurrence. Parse reads Symbol from
 * position 0, and GetAttributes appends it after the base values.
 */
namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcFillAreaStyleTileSymbolWithStyle = ENTITY
    //  IfcGeometricRepresentationItem;
    //    Symbol                            : IfcAnnotationSymbolOccurrence;
    //  END_ENTITY;
    public class IfcFillAreaStyleTileSymbolWithStyle : IfcGeometricRepresentationItem, IfcFillAreaStyleTileShapeSelect
    {
        #region Attributes
        public IfcAnnotationSymbolOccurrence Symbol;
        #endregion


        #region Constructor

        public IfcFillAreaStyleTileSymbolWithStyle() : base() { }

        #endregion

        #region Methods
        /// <summary>
        /// Only a non-null value at position 0 has an effect. It must be an
        /// IfcAnnotationSymbolOccurrence, or the cast throws.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0: if (attribute != null) Symbol = (IfcAnnotationSymbolOccurrence)attribute; break;
                default:  break;
            }
        }

        /// <summary>
        /// Symbol is appended even when null, keeping its slot after the base values.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> objs = base.GetAttributes();
            objs.Add(Symbol);
            return objs;
        }

        #endregion
    }
}
