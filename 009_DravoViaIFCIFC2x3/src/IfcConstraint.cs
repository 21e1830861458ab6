/*
 * Holds the seven direct attributes of a constraint, plus inverse lists that other entities fill.
 * Parse maps indices 0 to 6 onto the fields without calling the base Parse. It wraps raw strings
 * in the label and text types and parses the grade by name. GetAttributes appends the same seven
 * values after the base list in index order. The relationship classes fill ClassifiedAs,
 * RelatesConstraints, IsRelatedWith, Aggregates and IsAggregatedIn from their own Parse methods
 * whenever a relationship names this constraint.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcConstraint : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public IfcConstraintEnum? ConstraintGrade;
        public IfcLabel ConstraintSource;
        public IfcActorSelect CreatingActor;
        public IfcDateTimeSelect CreationTime;
        public IfcLabel UserDefinedGrade;

        /// <summary>
        /// These lists are created eagerly so relationship parsing can add to them at once. They
        /// are not part of the GetAttributes output.
        /// </summary>
        public List<IfcConstraintClassificationRelationship> ClassifiedAs=new List<IfcConstraintClassificationRelationship>();
        public List<IfcConstraintRelationship> RelatesConstraints=new List<IfcConstraintRelationship>();
        public List<IfcConstraintRelationship> IsRelatedWith=new List<IfcConstraintRelationship>();
        public List<IfcPropertyConstraintRelationship> PropertiesForConstraint=new List<IfcPropertyConstraintRelationship>();
        public List<IfcConstraintAggregationRelationship> Aggregates=new List<IfcConstraintAggregationRelationship>();
        public List<IfcConstraintAggregationRelationship> IsAggregatedIn=new List<IfcConstraintAggregationRelationship>();

        public IfcConstraint() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
					if(attribute!=null)
					{
						// An attribute that is already an IfcLabel is kept as it is. Anything else
						// must be a string, since the cast throws InvalidCastException for other
						// types.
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
					// Unlike the reference fields, a null grade clears the value. Otherwise the
					// attribute's text must match a member name exactly (case-sensitive) or be a
					// numeric string; anything else makes Enum.Parse throw ArgumentException.
					if(attribute==null)
					{
						ConstraintGrade=null;
					}
					else
					{
						ConstraintGrade=(IfcConstraintEnum)System.Enum.Parse(typeof(IfcConstraintEnum),attribute.ToString());
					}
					break;
                case 3:
					if(attribute!=null)
					{
						if(attribute is IfcLabel)
						{
							ConstraintSource=(attribute as IfcLabel);
						}
						else
						{
							ConstraintSource=new IfcLabel((string)attribute);
						}
					}
					break;
                case 4:
					if(attribute!=null)
					{
						CreatingActor=(IfcActorSelect)attribute;
					}
					break;
                case 5:
					if(attribute!=null)
					{
						CreationTime=(IfcDateTimeSelect)attribute;
					}
					break;
                case 6:
					if(attribute!=null)
					{
						if(attribute is IfcLabel)
						{
							UserDefinedGrade=(attribute as IfcLabel);
						}
						else
						{
							UserDefinedGrade=new IfcLabel((string)attribute);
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
            Attributes.Add(ConstraintGrade);
            Attributes.Add(ConstraintSource);
            Attributes.Add(CreatingActor);
            Attributes.Add(CreationTime);
            Attributes.Add(UserDefinedGrade);

            return Attributes;
        }
    }
}
