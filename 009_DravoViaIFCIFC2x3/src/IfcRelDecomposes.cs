/*
 * Holds the whole-to-parts link shared by decomposition relations such as IfcRelNests, which
 * forwards every index here. Index 4 names the whole and index 5 lists the parts. Each side is
 * told about the relation through its own inverse list: IsDecomposedBy on the whole, Decomposes on
 * each part. Those writes hold IfcDocument.ConcListLock. GetAttributes appends both values after
 * the IfcRelationship attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcRelDecomposes : IfcRelationship
    {
        public IfcObjectDefinition RelatingObject;
        public List<IfcObjectDefinition> RelatedObjects;

        public IfcRelDecomposes(){}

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
                            // The cast throws when the reference is not an IfcObjectDefinition.
                            // Once it succeeds, the whole records this relation in IsDecomposedBy.
                            RelatingObject = (IfcObjectDefinition)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcObjectDefinition)(attribute as IfcObjectDefinition).IsDecomposedBy.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // Example: index 5 holding [A, null, B] gives RelatedObjects [A, null,
                            // B], while only A and B gain this relation in their Decomposes list.
                            // An item of any other type throws InvalidCastException.
                            List<object> parser = attribute as List<object>;
                            RelatedObjects = new List<IfcObjectDefinition>();
                            foreach (IfcObjectDefinition element in parser)
                            {
                                RelatedObjects.Add(element);
                                lock (IfcDocument.ConcListLock) { if (element != null) element.Decomposes.Add(this); }
                            }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingObject);
            attributes.Add(this.RelatedObjects);

            return attributes;
        }
    }
}
