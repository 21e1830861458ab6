/*
 * Relates one constraint to several others and mirrors the link in the constraints' inverse lists.
 * Name and description are wrapped from strings when needed. Index 2 records the relating
 * constraint and adds this relationship to its RelatesConstraints list. Index 3 fills
 * RelatedConstraints and adds this relationship to each non-null member's IsRelatedWith list.
 * These updates take IfcDocument.ConcListLock, the same lock the aggregation and classification
 * relationships use.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConstraintRelationship : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public IfcConstraint RelatingConstraint;
        public List<IfcConstraint> RelatedConstraints;

        public IfcConstraintRelationship() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    if(attribute!=null)
                    {
                        if(attribute is IfcLabel)
                        {
                            Name=(attribute as IfcLabel);
                        }
                        else
                        {
                            Name=new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 1:
                    if(attribute!=null)
                    {
                        if(attribute is IfcText)
                        {
                            Description=(attribute as IfcText);
                        }
                        else
                        {
                            Description=new IfcText((string)attribute);
                        }
                    }
                    break;
                case 2:
                    if(attribute!=null)
                    {
                        RelatingConstraint=(IfcConstraint)attribute;
                        // The lock serialises this Add with the other inverse-list writers;
                        // without it, two threads adding to the same constraint's list could
                        // corrupt it.
                        lock(IfcDocument.ConcListLock)
                        {
                            if(attribute is IfcConstraint)
                            {
                                (attribute as IfcConstraint).RelatesConstraints.Add(this);
                            }
                        }
                    }
                    break;
                case 3:
                    if(attribute!=null)
                    {
                        List<object> o=attribute as List<object>;
                        // The list is rebuilt on every call, so a second index-3 call replaces it
                        // but leaves the earlier back-references in place.
                        RelatedConstraints=new List<IfcConstraint>();
                        foreach(IfcConstraint a in o)
                        {
                            RelatedConstraints.Add(a);
                            lock(IfcDocument.ConcListLock)
                            {
                                // A null entry stays in RelatedConstraints at its position but
                                // cannot receive a back-reference.
                                if(a!=null)
                                {
                                    a.IsRelatedWith.Add(this);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(Name);
            Attributes.Add(Description);
            Attributes.Add(RelatingConstraint);
            Attributes.Add(RelatedConstraints);

            return Attributes;
        }
    }
}
