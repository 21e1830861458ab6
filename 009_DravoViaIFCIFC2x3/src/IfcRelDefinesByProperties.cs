/*
 * Attaches one property set definition to a list of objects. Parse sends indices 0 to 4 up to
 * IfcRelDefines, which turns index 4 into RelatedObjects and the IsDefinedBy back-links. Index 5
 * is handled here as the property set. IfcRelOverridesProperties derives from this class and adds
 * index 6 on top of the same layout.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelDefinesByProperties : IfcRelDefines
    {
        public IfcPropertySetDefinition RelatingPropertyDefinition;

        public IfcRelDefinesByProperties(){}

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
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // The cast throws for anything that is not an
                            // IfcPropertySetDefinition. When it succeeds, the set records this
                            // relation in PropertyDefinitionOf under the shared lock.
                            RelatingPropertyDefinition = (IfcPropertySetDefinition)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcPropertySetDefinition)(attribute as IfcPropertySetDefinition).PropertyDefinitionOf.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            // The base list already ends with RelatedObjects, so the property set lands after it,
            // matching index 5.
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingPropertyDefinition);

            return attributes;
        }
    }
}
