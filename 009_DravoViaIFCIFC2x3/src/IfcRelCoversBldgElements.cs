/*
 * Links one building element to the coverings applied to it. Parse fills the fields by attribute
 * index, and GetAttributes reads them back in the same order. Index 4 sets the element and adds
 * this relation to its HasCoverings list. Index 5 sets the coverings and adds this relation to
 * each covering's Covers list. Both back-links are written under IfcDocument.ConcListLock, the
 * lock every relationship here uses for shared inverse lists.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelCoversBldgElements : IfcRelConnects
    {
        public IfcElement RelatingBuildingElement;
        public List<IfcCovering> RelatedCoverings;

        public IfcRelCoversBldgElements(){}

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
                            // The cast throws InvalidCastException when the reference is not an
                            // IfcElement. A null attribute skips both the assignment and the
                            // back-link.
                            RelatingBuildingElement = (IfcElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcElement)(attribute as IfcElement).HasCoverings.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // Index 5 must be a List<object> whose items are IfcCovering or null.
                            // A null item is stored but gets no Covers entry. Parsing this index
                            // again replaces the list but adds this relation to each covering a
                            // second time.
                            List<object> parser = attribute as List<object>;
                            RelatedCoverings = new List<IfcCovering>();
                            foreach (IfcCovering element in parser)
                            {
                                RelatedCoverings.Add(element);
                                lock (IfcDocument.ConcListLock) { if (element != null)element.Covers.Add(this); }
                            }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingBuildingElement);
            attributes.Add(this.RelatedCoverings);

            return attributes;
        }
    }
}
