/*
 * Parses and holds one containment link between a spatial structure element and the products
 * placed in it, one attribute at a time. Parse sends indices 0 to 3 to IfcRelConnects. Index 4
 * fills the product list and index 5 the structure. Each of these also adds this relation to an
 * inverse list on the referenced object while holding IfcDocument.ConcListLock, so the link can be
 * followed from both ends. GetAttributes hands the values back in index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelContainedInSpatialStructure : IfcRelConnects
    {
        public List<IfcProduct> RelatedElements;
        public IfcSpatialStructureElement RelatingStructure;

        public IfcRelContainedInSpatialStructure(){}

        public override void Parse(object attribute, int atbIndex)
        {
            // The switch has no default, so an index outside 0 to 5 is silently ignored.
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
                            // Index 4 must arrive as a List<object>. The foreach cast throws
                            // InvalidCastException for any item that is not an IfcProduct. A null
                            // item passes the cast and is stored, but it gets no back-link.
                            List<object> parser = attribute as List<object>;
                            RelatedElements = new List<IfcProduct>();
                            foreach (IfcProduct element in parser)
                            {
                                RelatedElements.Add(element);
                                // Only IfcAnnotation, IfcElement and IfcGrid items get this
                                // relation in their ContainedInStructure list. Any other product
                                // is kept in RelatedElements alone. Parsing index 4 a second time
                                // builds a fresh list but appends the back-links again.
                                lock (IfcDocument.ConcListLock)
                                {
                                    if (element is IfcAnnotation)(element as IfcAnnotation).ContainedInStructure.Add(this);
                                    else if (element is IfcElement)(element as IfcElement).ContainedInStructure.Add(this);
                                    else if (element is IfcGrid)(element as IfcGrid).ContainedInStructure.Add(this);

                                }
                            }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // The hard cast throws for anything that is not an
                            // IfcSpatialStructureElement. If it succeeds, the structure gains this
                            // relation in ContainsElements. A null attribute leaves the field as
                            // it was.
                            RelatingStructure = (IfcSpatialStructureElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSpatialStructureElement)(attribute as IfcSpatialStructureElement).ContainsElements.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // These two values are appended after the base attributes, in the same order that
            // Parse assigns indices 4 and 5.
            attributes.Add(this.RelatedElements);
            attributes.Add(this.RelatingStructure);

            return attributes;
        }
    }
}
