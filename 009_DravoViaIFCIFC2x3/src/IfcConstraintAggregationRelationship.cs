/*
 * Links one constraint to a list of constraints combined by a logical operator, and records the
 * link on both sides. Index 2 stores the relating constraint and adds this relationship to that
 * constraint's Aggregates list. Index 3 builds RelatedConstraints and adds this relationship to
 * each member's IsAggregatedIn list. Both back-reference updates take the shared
 * IfcDocument.ConcListLock. GetAttributes appends the five values in index order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConstraintAggregationRelationship : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public IfcConstraint RelatingConstraint;
        public List<IfcConstraint> RelatedConstraints;
        public IfcLogicalOperatorEnum? LogicalAggregator;

        public IfcConstraintAggregationRelationship() { }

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
                        // List.Add is not safe for concurrent writers, and every writer of the
                        // constraint inverse lists in these classes takes this same lock.
                        lock(IfcDocument.ConcListLock)
                        {
                            // Each call adds another entry, so parsing index 2 twice lists this
                            // relationship twice in Aggregates.
                            if(attribute is IfcConstraint)
                            {
                                (attribute as IfcConstraint).Aggregates.Add(this);
                            }
                        }
                    }
                    break;
                case 3:
                    if(attribute!=null)
                    {
                        // Each element is cast to IfcConstraint by the foreach, so an element of
                        // another type throws InvalidCastException.
                        List<object> o=attribute as List<object>;
                        RelatedConstraints=new List<IfcConstraint>();
                        foreach(IfcConstraint a in o)
                        {
                            RelatedConstraints.Add(a);
                            lock(IfcDocument.ConcListLock)
                            {
                                // Null elements are kept in RelatedConstraints at their positions
                                // but get no back-reference. For example, [c1, null, c2] gives
                                // three entries and updates only c1 and c2.
                                if(a!=null)
                                {
                                    a.IsAggregatedIn.Add(this);
                                }
                            }
                        }
                    }
                    break;
                case 4:
                    // Null clears the operator; any other value is parsed by name through its
                    // ToString text.
                    if(attribute==null)
                    {
                        LogicalAggregator=null;
                    }
                    else
                    {
                        LogicalAggregator=(IfcLogicalOperatorEnum)System.Enum.Parse(typeof(IfcLogicalOperatorEnum),attribute.ToString());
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
            Attributes.Add(LogicalAggregator);

            return Attributes;
        }
    }
}
