/*
 * Records products that are referenced by a spatial structure element without being contained in
 * it. The index layout matches IfcRelContainedInSpatialStructure. Index 4 is the product list, and
 * each IfcElement in it gets this relation in ReferencedInStructures. Index 5 is the structure,
 * which lists this relation in ReferencesElements. The inverse-list writes hold
 * IfcDocument.ConcListLock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelReferencedInSpatialStructure : IfcRelConnects
    {
        public List<IfcProduct> RelatedElements;
        public IfcSpatialStructureElement RelatingStructure;

        public IfcRelReferencedInSpatialStructure(){}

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
                            // Index 4 must be a List<object> of IfcProduct or null items. Any
                            // other item type throws on the foreach cast.
                            List<object> parser = attribute as List<object>;
                            RelatedElements = new List<IfcProduct>();
                            foreach (IfcProduct element in parser)
                            {
                                RelatedElements.Add(element);
                                // Only IfcElement items receive the back-link here, unlike the
                                // containment relation, which also links annotations and grids.
                                // Other products and nulls remain only in RelatedElements.
                                lock (IfcDocument.ConcListLock) { if (element is IfcElement)(element as IfcElement).ReferencedInStructures.Add(this); }
                            }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // The cast throws for a non-IfcSpatialStructureElement reference. A
                            // null attribute leaves RelatingStructure unset and adds no
                            // ReferencesElements entry.
                            RelatingStructure = (IfcSpatialStructureElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSpatialStructureElement)(attribute as IfcSpatialStructureElement).ReferencesElements.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatedElements);
            attributes.Add(this.RelatingStructure);

            return attributes;
        }
    }
}
