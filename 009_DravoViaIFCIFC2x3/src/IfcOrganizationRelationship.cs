/*
 * Parses a relationship between one relating organization and several related ones, and wires the
 * matching back-links on both sides. Indices 0 and 1 take name and description text. Index 2 sets
 * RelatingOrganization and adds this relationship to its Relates list, and index 3 builds
 * RelatedOrganizations and adds this relationship to each member's IsRelatedBy list. Each
 * back-link addition holds IfcDocument.ConcListLock, and GetAttributes lists the four fields after
 * the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOrganizationRelationship : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public IfcOrganization RelatingOrganization;
        public List<IfcOrganization> RelatedOrganizations;
        public IfcOrganizationRelationship() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Name = attribute as IfcLabel;
                        else Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // The cast throws InvalidCastException for a non-organization value before
                        // any back-link is made, so the field and Relates stay consistent.
                        RelatingOrganization = (IfcOrganization)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            //IfcOrganization.Relates
                            if (attribute is IfcOrganization) (attribute as IfcOrganization).Relates.Add(this);
                        }
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        List<object> list = attribute as List<object>;
                        RelatedOrganizations = new List<IfcOrganization>();
                        // Each element is cast to IfcOrganization as it is read. Null members are
                        // kept in RelatedOrganizations but get no IsRelatedBy entry. If a cast
                        // fails midway, the earlier members stay added and linked.
                        foreach (IfcOrganization iages in list)
                        {
                            RelatedOrganizations.Add(iages);
                            lock (IfcDocument.ConcListLock)
                            {
                                //IfcOrganization.IsRelatedBy
                                if (iages != null) iages.IsRelatedBy.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(Name);
            attributeList.Add(Description);
            attributeList.Add(RelatingOrganization);
            attributeList.Add(RelatedOrganizations);
            return attributeList;
        }
    }
}
