/*
 * Adds no attributes of its own. Indices 0 to 3 go to the base relationship parser, higher indices
 * are silently ignored, and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDimensionPair : IfcDraughtingCalloutRelationship
    {
        public IfcDimensionPair() : base()
            {
            }

            /// <summary>
            /// Every case does the same thing, so the switch only limits which indices reach the
            /// base.
            /// </summary>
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
                    case 3: base.Parse(attribute, atbIndex);
                        break;
            }
            }
			
						public override List<object> GetAttributes()
						{
							return base.GetAttributes();
						}
    }
}
