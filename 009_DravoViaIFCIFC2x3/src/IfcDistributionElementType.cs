/*
 * Forwards indices 0 to 8 to the element type parser, ignores higher ones, and returns the base
 * attribute list unchanged. The abstract control and flow element types in this namespace derive
 * from it.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDistributionElementType : IfcElementType
    {
        public IfcDistributionElementType() : base()
            {
            }

            /// <summary>
            /// Each case calls the base in the same way, so the switch only bounds the indices the
            /// base sees. An attribute at index 9 would need a new case and a matching Add in
            /// GetAttributes.
            /// </summary>
            public override void Parse(object attribute, int atbIndex)
            {
                switch(atbIndex)
                {
                    case 0: base.Parse(attribute, atbIndex);
                        break;
                    case 1: base.Parse(attribute, atbIndex);
                        break;
                    case 2: base.Parse(attribute, atbIndex);
                        break;
                    case 3: base.Parse(attribute, atbIndex);
                        break;
                    case 4: base.Parse(attribute, atbIndex);
                        break;
                    case 5: base.Parse(attribute, atbIndex);
                        break;
                    case 6: base.Parse(attribute, atbIndex);
                        break;
                    case 7: base.Parse(attribute, atbIndex);
                        break;
                    case 8: base.Parse(attribute, atbIndex);
                        break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
