/*
 * Parses an organization's five explicit attributes and records back-links on the addresses it
 * references. Indices 0 to 2 take text values, index 3 a list of roles and index 4 a list of
 * addresses; for each address, this organization is added to that address's OfOrganization list
 * under IfcDocument.ConcListLock. IsRelatedBy and Relates are filled from the other side, by
 * IfcOrganizationRelationship.Parse. GetAttributes lists the five explicit attributes after the
 * base list and leaves out the relationship lists.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOrganization : IfcSuper, IfcActorSelect, IfcObjectReferenceSelect
    {
        public IfcIdentifier Id;
        public IfcLabel Name;
        public IfcText Description;
        public List<IfcActorRole> Roles;
        public List<IfcAddress> Addresses;

        // inverse attributes
        public List<IfcOrganizationRelationship> IsRelatedBy = new List<IfcOrganizationRelationship>();
        public List<IfcOrganizationRelationship> Relates = new List<IfcOrganizationRelationship>();
        public List<IfcPersonAndOrganization> Engages = new List<IfcPersonAndOrganization>();
        public IfcOrganization() { }

        /// <summary>
        /// Nothing is forwarded to the base class, so every index is handled here, and indices
        /// above 4 are ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) Id = attribute as IfcIdentifier;
                        else Id = new IfcIdentifier((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Name = attribute as IfcLabel;
                        else Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // The value must be a List<object>. Anything else makes list null, and the
                        // foreach then throws NullReferenceException. An element that is not an
                        // IfcActorRole throws InvalidCastException, while null elements are kept.
                        List<object> list = attribute as List<object>;
                        Roles = new List<IfcActorRole>();
                        foreach (IfcActorRole arg in list)
                        {
                            Roles.Add(arg);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        List<object> list = attribute as List<object>;
                        Addresses = new List<IfcAddress>();
                        foreach (IfcAddress iace in list)
                        {
                            Addresses.Add(iace);
                            // The lock serializes this addition with any other code that locks the
                            // same object. Null addresses stay in Addresses but get no back-link.
                            // Parsing index 4 again replaces Addresses, but it adds this
                            // organization to each address's list a second time.
                            lock (IfcDocument.ConcListLock)
                            {
                                //IfcAddress.OfOrganization
                                if (iace != null) iace.OfOrganization.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(Id);
            attributeList.Add(Name);
            attributeList.Add(Description);
            attributeList.Add(Roles);
            attributeList.Add(Addresses);
            return attributeList;
        }
    }
}
