/*
 * Adds a control element identifier at index 8 after the base attributes at 0 to 7, and declares
 * an inverse list of flow-control relationships. GetAttributes appends only the identifier after
 * the base attributes.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDistributionControlElement : IfcDistributionElement
    {
        public IfcIdentifier ControlElementId;
        /// <summary>
        /// Starts as an empty list, and neither Parse nor GetAttributes here touches it, so it is
        /// not part of the positional attribute output.
        /// </summary>
        public List<IfcRelFlowControlElements> AssignedToFlowElement = new List<IfcRelFlowControlElements>();

            public IfcDistributionControlElement() : base()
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
                    case 8:
                        if (attribute == null) break;
                        // An identifier that is already wrapped is reused as is. Otherwise the raw
                        // value must be a string and is wrapped, so any other type throws
                        // InvalidCastException at the cast.
                        var cleid = attribute as IfcIdentifier;
                        if (cleid != null) ControlElementId = cleid;
                        else ControlElementId = new IfcIdentifier((string)attribute);
                break;
            }
        }

						public override List<object> GetAttributes()
						{
							var attributeList = base.GetAttributes();
                            attributeList.Add(this.ControlElementId);
							return attributeList;
						}
    }
}
