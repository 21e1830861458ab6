/*
 * Extends IfcRelDefinesByProperties with a list of properties that override those of the property
 * set. Indices 0 to 5 are forwarded, so RelatedObjects and RelatingPropertyDefinition are set with
 * their back-links as in the base classes. Index 6 only fills OverridingProperties. GetAttributes
 * appends that list last.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelOverridesProperties : IfcRelDefinesByProperties
    {
        public List<IfcProperty> OverridingProperties;

        public IfcRelOverridesProperties(){}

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
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 6:
                    {
                        if (attribute != null)
                        {
                            // Index 6 must be a List<object>. Items that are not IfcProperty throw
                            // on the foreach cast, and null items are kept.
                            List<object> parser = attribute as List<object>;
                            this.OverridingProperties = new List<IfcProperty>();
                            foreach (IfcProperty element in parser)
                            {
                                // No back-link is added for properties, so no lock is taken here;
                                // only this object's own list changes.
                                this.OverridingProperties.Add(element);
                            }

                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // OverridingProperties follows the property set entry, matching index 6 after index 5.
            attributes.Add(this.OverridingProperties);

            return attributes;
        }
    }
}
