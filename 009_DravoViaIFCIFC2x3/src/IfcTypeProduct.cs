/*
 * Adds representation maps and a tag to a type object. Parse routes indices 0 to 5 to
 * IfcTypeObject.Parse, which also links property sets back to this object, and handles indices 6
 * and 7 here. GetAttributes appends RepresentationMaps and then Tag after the inherited
 * attributes, matching those indices.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTypeProduct : IfcTypeObject 
    {
        // ATTRIBUTE RepresentationMaps : OPTIONAL LIST [1:?] OF IfcRepresentationMap;
        // ATTRIBUTE Tag : OPTIONAL IfcLabel;

        #region ATTRIBUTE

        public List<IfcRepresentationMap> RepresentationMaps;
        public IfcLabel Tag;

        #endregion

        public IfcTypeProduct() : base() { }

        override public void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcTypeProduct

                // ATTRIBUTE GlobalId : IfcGloballyUniqueId;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE OwnerHistory : IfcOwnerHistory;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Name : OPTIONAL IfcLabel;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Description : OPTIONAL IfcText;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ApplicableOccurrence : OPTIONAL IfcLabel;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE HasPropertySets : OPTIONAL LIST [1:?] OF IfcPropertySetDefinition;
                case 5:
                    // Index 5 goes through the base, so the property-set back-references are
                    // recorded there as well.
                    base.Parse(attribute, atbIndex);
                    break;

                // ATTRIBUTE RepresentationMaps : OPTIONAL LIST [1:?] OF IfcRepresentationMap;
                case 6:
                    if (attribute != null)
                    {
                        // The attribute must be a List<object> of IfcRepresentationMap items, and
                        // each element is cast in the foreach. Unlike the property sets, no
                        // back-reference is set on the maps.
                        List<object> att = attribute as List<object>;
                        // Each parse replaces the list rather than appending to an earlier one.
                        this.RepresentationMaps = new List<IfcRepresentationMap>();
                        foreach (IfcRepresentationMap prop in att)
                        {
                            this.RepresentationMaps.Add(prop);
                        }
                    }
                    break;
                // ATTRIBUTE Tag : OPTIONAL IfcLabel;
                case 7:
                    // A null attribute leaves Tag unchanged. An IfcLabel is reused, and any other
                    // value must be a string; for example, "A-12" becomes new IfcLabel("A-12").
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            this.Tag = attribute as IfcLabel;
                        }
                        else
                        {
                            this.Tag = new IfcLabel((string)attribute);
                        }
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RepresentationMaps);
            attributes.Add(this.Tag);
            return attributes;
        }

    }
}
