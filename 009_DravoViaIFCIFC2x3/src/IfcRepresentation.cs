/*
 * Holds a shape representation: a context, two labels and a list of items, set one Parse index at
 * a time. Index 0 also appends this representation to the context's RepresentationsInContext list
 * under the shared document lock. IfcRepresentationMap.Parse in turn appends maps to
 * RepresentationMap here. GetAttributes returns only the four parsed values after the base
 * attributes and leaves the inverse lists out.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRepresentation : IfcSuper,IfcLayeredItem
    {
        public IfcRepresentationContext ContextOfItems;
        public IfcLabel RepresentationIdentifier;
        public IfcLabel RepresentationType;
        public List<IfcRepresentationItem> Items;

        /// <summary>
        /// The inverse lists start empty, so other classes' Parse methods can Add to them without a
        /// null check.
        /// </summary>
        public List<IfcRepresentationMap> RepresentationMap = new List<IfcRepresentationMap>();
        public List<IfcPresentationLayerAssignment> LayerAssignments = new List<IfcPresentationLayerAssignment>();
        public List<IfcProductRepresentation> OfProductRepresentation = new List<IfcProductRepresentation>();

        public IfcRepresentation()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        ContextOfItems = (IfcRepresentationContext)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcRepresentationContext)
                                (attribute as IfcRepresentationContext).RepresentationsInContext.Add(this);
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            RepresentationIdentifier = attribute as IfcLabel;
                        else
                            RepresentationIdentifier = new IfcLabel((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            RepresentationType = attribute as IfcLabel;
                        else
                            RepresentationType = new IfcLabel((string)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // If the attribute is not a List<object>, items is null and the foreach
                        // throws NullReferenceException. Items is replaced by a new list on every
                        // call, and each element is cast to IfcRepresentationItem. An element of
                        // another type therefore throws InvalidCastException midway and leaves
                        // Items partly filled, and null elements are added as null.
                        List<object> items = attribute as List<object>;
                        Items = new List<IfcRepresentationItem>();
                        foreach (IfcRepresentationItem item in items)
                            Items.Add(item);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(ContextOfItems);
            atbs.Add(RepresentationIdentifier);
            atbs.Add(RepresentationType);
            atbs.Add(Items);
            return atbs;
        }
    }
}
