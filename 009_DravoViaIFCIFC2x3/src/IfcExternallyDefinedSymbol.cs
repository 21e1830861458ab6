/*
 * Represents a symbol defined outside the model and adds no attributes of its own. Because it
 * implements IfcDefinedSymbolSelect, it can fill any slot typed with that choice. All of its
 * values come from IfcExternalReference, which this class reaches through base.Parse and
 * base.GetAttributes.
 */
namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcExternallyDefinedSymbol = ENTITY
    //  IfcExternalReference
    //    INVERSE
    //      IsDefinedBy : SET[0:1] OF IfcAnnotationSymbolOccurrence FOR ReferencedSymbol;
    //      Defines_Style : IfcAnnotationSymbolOccurrence FOR StyleOfSymbol;
    //  UNIQUE
    //    UR1 : Location, ItemReference, Name;
    //END_ENTITY;

    public class IfcExternallyDefinedSymbol : IfcExternalReference, IfcDefinedSymbolSelect
    {
        public IfcExternallyDefinedSymbol() : base() { }
        /// <summary>
        /// Only positions 0 to 2 are forwarded, so each reaches IfcExternalReference.Parse
        /// unchanged. Any other position is ignored before it gets there.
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

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
