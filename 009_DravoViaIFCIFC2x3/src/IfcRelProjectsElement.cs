/*
 * Records that one feature element projects from one building element. Indices 0 to 3 go to
 * IfcRelConnects. Index 4 sets the host element and adds this relation to its HasProjections list.
 * Index 5 sets the feature and assigns this relation to the feature's single ProjectsElements
 * reference instead of appending to a list. Both writes hold IfcDocument.ConcListLock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelProjectsElement : IfcRelConnects
    {
        public IfcElement RelatingElement;
        public IfcFeatureElementAddition RelatedFeatureElement;

        public IfcRelProjectsElement(){}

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
                            // A reference that is not an IfcElement throws InvalidCastException.
                            // One element can gather many projections in HasProjections.
                            RelatingElement = (IfcElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcElement)(attribute as IfcElement).HasProjections.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // ProjectsElements is overwritten rather than appended to. If a second
                            // relation names the same feature, the feature keeps only the later
                            // relation.
                            RelatedFeatureElement = (IfcFeatureElementAddition)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcFeatureElementAddition)(attribute as IfcFeatureElementAddition).ProjectsElements = this; }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The host and the feature are returned in Parse index order: host first, then
            // feature.
            attributes.Add(this.RelatingElement);
            attributes.Add(this.RelatedFeatureElement);

            return attributes;
        }
    }
}
