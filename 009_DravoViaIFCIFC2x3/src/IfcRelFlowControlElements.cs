/*
 * Connects one distribution flow element to the control elements assigned to it. Here the list
 * sits at index 4 and the single reference at index 5, the reverse of the covering relations.
 * Index 4 adds this relation to each control element's AssignedToFlowElement list. Index 5 adds it
 * to the flow element's HasControlElements list. All inverse-list writes hold
 * IfcDocument.ConcListLock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelFlowControlElements : IfcRelConnects
    {
        public List<IfcDistributionControlElement> RelatedControlElements;
        public IfcDistributionFlowElement RelatingFlowElement;

        public IfcRelFlowControlElements(){}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 1:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 2:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 3:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 4:
                    {
                        if (attribute != null)
                        {
                            // Index 4 must be a List<object>. Items that are not
                            // IfcDistributionControlElement throw on the foreach cast. Null items
                            // are stored but get no AssignedToFlowElement entry.
                            List<object> parser = attribute as List<object>;
                            RelatedControlElements = new List<IfcDistributionControlElement>();
                            foreach (IfcDistributionControlElement element in parser)
                            {
                                RelatedControlElements.Add(element);
                                lock (IfcDocument.ConcListLock) { if (element != null)element.AssignedToFlowElement.Add(this); }
                            }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // The cast throws for a non-IfcDistributionFlowElement reference. A
                            // null attribute leaves RelatingFlowElement null and adds no
                            // back-link.
                            RelatingFlowElement = (IfcDistributionFlowElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcDistributionFlowElement)(attribute as IfcDistributionFlowElement).HasControlElements.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The list is emitted before the flow element to keep the index 4 then index 5 order
            // that Parse reads.
            attributes.Add(this.RelatedControlElements);
            attributes.Add(this.RelatingFlowElement);

            return attributes;
        }
    }
}
