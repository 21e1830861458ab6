/*
 * Forwards indices 0 to 7 to the element parser and adds nothing. IfcDistributionControlElement
 * and IfcDistributionFlowElement both derive from it, and the control element continues at index
 * 8.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDistributionElement : IfcElement
    {
        public IfcDistributionElement() : base()
            {
            }

            /// <summary>
            /// Any index of 8 or more is ignored here. Subclasses handle index 8 in their own
            /// switch without calling this method, as IfcDistributionControlElement does.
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
                    case 4: base.Parse(attribute, atbIndex);
                        break;
                    case 5: base.Parse(attribute, atbIndex);
                        break;
                    case 6: base.Parse(attribute, atbIndex);
                        break;
                    case 7: base.Parse(attribute, atbIndex);
                        break;
            }
            }
			
						public override List<object> GetAttributes()
						{
							return base.GetAttributes();
						}
    }
}
