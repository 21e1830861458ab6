/*
 * Declares four symbol and text-font entity classes whose parsing and attribute output defer
 * entirely to their base types. Each Parse forwards only position 0 to the base and silently drops
 * every other index. Each GetAttributes returns the base list unchanged, so none of these classes
 * adds a field of its own.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //Type = ENTITY
    //Super = IfcPreDefinedSymbol
    public class IfcPreDefinedPointMarkerSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedPointMarkerSymbol() : base()
        {
        }
        /// <summary>
        /// Only position 0 reaches the base chain; a call with index 1 or higher returns without
        /// storing anything.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) base.Parse(attribute, atbIndex);
            return;
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
    //Type = ABSTRACT
    //Super = IfcPreDefinedItem, IfcDefinedSymbolSelect
    public abstract class IfcPreDefinedSymbol : IfcPreDefinedItem, IfcDefinedSymbolSelect
    {
        public IfcPreDefinedSymbol() : base()
        {
        }
        /// <summary>
        /// The concrete symbol classes also forward index 0 here, so a value at position 0 passes
        /// through this method on its way to the IfcPreDefinedItem parser.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) base.Parse(attribute, atbIndex);
            return;
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
    //Type = ENTITY
    //Super = IfcPreDefinedSymbol
    public class IfcPreDefinedTerminatorSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedTerminatorSymbol() : base()
        {
        }
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) base.Parse(attribute, atbIndex);
            return;
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
    //Type = ABSTRACT
    //Super = IfcPreDefinedItem, IfcTextFontSelect
    public abstract class IfcPreDefinedTextFont : IfcPreDefinedItem, IfcTextFontSelect
    {
        public IfcPreDefinedTextFont() : base()
        {
        }
        /// <summary>
        /// Same filtering as the symbol classes: index 0 goes to the base, and anything else is
        /// ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0) base.Parse(attribute, atbIndex);
            return;
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
