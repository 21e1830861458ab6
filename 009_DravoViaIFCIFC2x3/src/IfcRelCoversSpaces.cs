/*
 * Links one space to the coverings it holds, using the same index layout as
 * IfcRelCoversBldgElements. Index 4 sets RelatedSpace and adds this relation to the space's
 * HasCoverings. Index 5 builds RelatedCoverings and adds this relation to each covering's
 * CoversSpaces. That list is separate from the Covers list used by building-element coverings, so
 * one covering can be traced to both kinds of relation. All inverse-list writes hold
 * IfcDocument.ConcListLock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelCoversSpaces : IfcRelConnects
    {
        public IfcSpace RelatedSpace;
        public List<IfcCovering> RelatedCoverings;

        public IfcRelCoversSpaces(){}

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
                            // A reference that is not an IfcSpace throws here. A null attribute
                            // leaves RelatedSpace at its previous value instead of clearing it.
                            RelatedSpace = (IfcSpace)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSpace)(attribute as IfcSpace).HasCoverings.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            List<object> parser = attribute as List<object>;
                            RelatedCoverings = new List<IfcCovering>();
                            // The explicit foreach cast rejects non-covering items with
                            // InvalidCastException. Null items are kept in the list but skipped
                            // for the CoversSpaces back-link.
                            foreach (IfcCovering element in parser)
                            {
                                RelatedCoverings.Add(element);
                                lock (IfcDocument.ConcListLock) { if (element != null) element.CoversSpaces.Add(this); }
                            }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatedSpace);
            attributes.Add(this.RelatedCoverings);

            return attributes;
        }
    }
}
