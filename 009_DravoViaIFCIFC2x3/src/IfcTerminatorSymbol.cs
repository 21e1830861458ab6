/*
 * Links a terminator symbol to the annotation curve it ends. Indices 0 to 2 go to the base class,
 * index 3 stores the curve, and GetAttributes appends it after the base values.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Annotations may have terminator symbols that are used to define the start and end points of the annotation curve.
    /// </summary>
    public class IfcTerminatorSymbol : IfcAnnotationSymbolOccurrence
    {
        public IfcAnnotationCurveOccurrence AnnotatedCurve;

        public IfcTerminatorSymbol()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3:
                    if (attribute != null)
                    {
                        // A value that is not an IfcAnnotationCurveOccurrence throws
                        // InvalidCastException here. When it is an IfcDimensionCurve, this symbol
                        // is also added to that curve's AnnotatedBySymbols list under the shared
                        // document lock, since List.Add is not thread-safe. Parsing this index
                        // twice adds the symbol twice.
                        AnnotatedCurve = (IfcAnnotationCurveOccurrence)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcDimensionCurve)
                            {
                                (attribute as IfcDimensionCurve).AnnotatedBySymbols.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(AnnotatedCurve);
            return attributes;
        }
    }
}
