/*
 * Adds no attributes. Indices 0 to 8 go to the element component type parser, higher indices are
 * dropped, and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDiscreteAccessoryType : IfcElementComponentType
    {
        public IfcDiscreteAccessoryType() : base()
            {
            }

            /// <summary>
            /// Index 9 and above never reach the base parser. A new attribute would need its own
            /// case here and a matching Add in GetAttributes in the same position, so that parse
            /// order and output order stay in step.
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
