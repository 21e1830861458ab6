/*
 * Represents a surface style defined outside the model and adds no attributes of its own. Because
 * it implements IfcSurfaceStyleElementSelect, it can be held wherever a surface style element is
 * expected. Parsing and attribute listing are left entirely to IfcExternalReference.
 */
namespace DravoVia.IFC.IFC2x3
{
    //TYPE IfcExternallyDefinedSurfaceStyle = ENTITY
    //  IfcExternalReference
    //    WHERE
    //      WR31 : EXISTS(Location);
    //    INVERSE
    //      Defines_SurfaceStyle : IfcSurfaceStyle FOR Styles;
    //  UNIQUE
    //   UR1 : Location, ItemReference, Name;
    //END_ENTITY;
    public class IfcExternallyDefinedSurfaceStyle : IfcExternalReference, IfcSurfaceStyleElementSelect
    {
        public IfcExternallyDefinedSurfaceStyle() : base() {}

        /// <summary>
        /// Positions 0, 1 and 2 map to Location, ItemReference and Name in the base class. Any
        /// higher position is dropped here rather than passed on.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (System.Convert.ToInt32(atbIndex))
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Returns the base list unchanged, so it holds the same three reference values in the same
        /// order.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
