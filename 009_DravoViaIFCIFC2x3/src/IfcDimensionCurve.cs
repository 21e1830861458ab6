/*
 * Adds an inverse list of terminator symbols to the annotation curve occurrence. Parsing of
 * indices 0 to 2 and all attribute output are left to the base class.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDimensionCurve : IfcAnnotationCurveOccurrence
    {
        /// <summary>
        /// Neither this Parse nor GetAttributes writes this list. It starts empty so callers can
        /// add to it without a null check.
        /// </summary>
        public List<IfcTerminatorSymbol> AnnotatedBySymbols = new List<IfcTerminatorSymbol>();

            public IfcDimensionCurve() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                switch (atbIndex)
                {
                    case 0: base.Parse(attribute, atbIndex);
                        break;
                    case 1: base.Parse(attribute, atbIndex);
                        break;
                    case 2: base.Parse(attribute, atbIndex);
                        break;
            }
            }
			
						public override List<object> GetAttributes()
						{
							return base.GetAttributes();
						}
    }
}
