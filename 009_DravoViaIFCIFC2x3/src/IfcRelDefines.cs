/*
 * Keeps the list of objects that a definition relation applies to, and is shared by
 * IfcRelDefinesByProperties and IfcRelDefinesByType. Parse forwards indices 0 to 3 to
 * IfcRelationship and reads index 4 as the object list. It adds this relation to each object's
 * IsDefinedBy under IfcDocument.ConcListLock. Subclasses handle index 5 themselves.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcRelDefines : IfcRelationship
    {
        public List<IfcObject> RelatedObjects;

        public IfcRelDefines(){}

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
                            // Index 4 must be a List<object> of IfcObject or null items. Nulls are
                            // stored without a back-link, and any other type throws on the foreach
                            // cast.
                            List<object> parser = attribute as List<object>;
                            RelatedObjects = new List<IfcObject>();
                            foreach (IfcObject element in parser)
                            {
                                RelatedObjects.Add(element);
                                lock (IfcDocument.ConcListLock) { if (element != null)element.IsDefinedBy.Add(this); }
                            }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            // Subclasses call this first and then append their own fields, so RelatedObjects
            // always comes right after the IfcRelationship attributes.
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatedObjects);

            return attributes;
        }
    }
}
