/*
 * Holds a type object's applicable-occurrence label and its property-set list, on top of four
 * attributes parsed by IfcObjectDefinition. While parsing the property sets, it also records this
 * object in each set's DefinesType collection under the shared IfcDocument.ConcListLock, so both
 * sides of the relation are linked. ObjectTypeOf starts as an empty list and is not filled in this
 * class. GetAttributes returns the base list followed by the label and the property sets.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTypeObject : IfcObjectDefinition 
    {
        // ATTRIBUTE ApplicableOccurrence : OPTIONAL IfcLabel;
        // ATTRIBUTE HasPropertySets : OPTIONAL LIST [1:?] OF IfcPropertySetDefinition;
        //  INVERSE
        //  ObjectTypeOf : SET [0:1] OF IfcRelDefinesByType FOR RelatingType;
        // END_ENTITY;

        #region INVERSE

        public List<IfcRelDefinesByType> ObjectTypeOf 
            = new List<IfcRelDefinesByType>();

        #endregion

        #region ATTRIBUTE

        public IfcLabel ApplicableOccurrence;
        public List<IfcPropertySetDefinition> HasPropertySets;

        #endregion

        public IfcTypeObject() : base() { }

        override public void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcTypeObject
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
                    // A null attribute leaves the label unchanged. Otherwise an existing IfcLabel
                    // is reused, and anything else must be a string.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            this.ApplicableOccurrence = attribute as IfcLabel;
                        }
                        else
                        {
                            // The (string) cast throws InvalidCastException for a non-string value
                            // such as a boxed number.
                            this.ApplicableOccurrence = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE HasPropertySets : OPTIONAL LIST [1:?] OF IfcPropertySetDefinition;
                case 5:
                    if (attribute != null)
                    {
                        List<object> att = attribute as List<object>;
                        // A new list replaces any previous one, while back-references added on an
                        // earlier parse stay in the sets.
                        this.HasPropertySets = new List<IfcPropertySetDefinition>();
                        foreach (IfcPropertySetDefinition prop in att)
                        {
                            this.HasPropertySets.Add(prop);
                            // The lock is taken for each element around the shared DefinesType
                            // list, so Parse calls on different type objects that share one
                            // property set do not add to that list at the same moment.
                            lock (IfcDocument.ConcListLock)
                            {
                                // A null entry is still kept in HasPropertySets but gets no
                                // back-reference.
                                if (prop != null)
                                {
                                    prop.
                                        DefinesType.Add(this);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.ApplicableOccurrence);
            attributes.Add(this.HasPropertySets);
            return attributes;
        }
    }
}
