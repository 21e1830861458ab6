/*
 * Ties a constraint to classification notations and registers itself on that constraint. Index 0
 * sets the classified constraint and, under IfcDocument.ConcListLock, adds this relationship to
 * its ClassifiedAs list. Index 1 copies each element of a List<object> into
 * RelatedClassifications, casting each to IfcClassificationNotationSelect. GetAttributes appends
 * both values in index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConstraintClassificationRelationship : IfcSuper
    {
        public IfcConstraint ClassifiedConstraint;
        public List<IfcClassificationNotationSelect> RelatedClassifications;

        public IfcConstraintClassificationRelationship() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    if(attribute!=null)
                    {
                        ClassifiedConstraint=(IfcConstraint)attribute;
                        lock(IfcDocument.ConcListLock)
                        {
                            if(attribute is IfcConstraint)
                            {
                                (attribute as IfcConstraint).ClassifiedAs.Add(this);
                            }
                        }
                    }
                    break;
                case 1:
                    if(attribute!=null)
                    {
                        List<object> o=attribute as List<object>;
                        // A fresh list replaces any earlier one on each call, so values are not
                        // merged across calls. An empty input list yields an empty, non-null list.
                        RelatedClassifications=new List<IfcClassificationNotationSelect>();
                        foreach(IfcClassificationNotationSelect a in o)
                        {
                            RelatedClassifications.Add(a);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(ClassifiedConstraint);
            Attributes.Add(RelatedClassifications);

            return Attributes;
        }
    }
}
