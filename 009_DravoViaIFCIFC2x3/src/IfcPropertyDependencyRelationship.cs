/*
 * Holds a relationship between two IfcProperty objects plus a label and two texts, filled one
 * attribute at a time through Parse and returned by GetAttributes in the same order. Parse picks
 * the field from the attribute position. Positions 0 and 1 store the two properties and also add
 * this relationship to a list on each property, so each property can reach it from its own side.
 * Positions 2 to 4 wrap raw strings into IfcLabel or IfcText. A null attribute leaves its field as
 * it was, and positions with no case are ignored.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyDependencyRelationship : IfcSuper
    {
        public IfcProperty DependingProperty;
        public IfcProperty DependantProperty;
        public IfcLabel Name;
        public IfcText Description;
        public IfcText Expression;

        // Constructor
        public IfcPropertyDependencyRelationship()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                {
                    if (attribute == null) break;
                    DependingProperty = (IfcProperty) attribute;
                    // The cast above has already thrown for anything that is not an IfcProperty.
                    // The lock orders this list addition with any other code that locks
                    // IfcDocument.ConcListLock.
                    lock (IfcDocument.ConcListLock)
                        if (attribute is IfcProperty)
                            (attribute as IfcProperty).PropertyForDependance.Add(this);
                    break;
                }
                case 1:
                {
                    if (attribute == null) break;
                    DependantProperty = (IfcProperty) attribute;
                    // This is the same back-link as position 0, but it goes into the other
                    // property's PropertyDependsOn list.
                    lock (IfcDocument.ConcListLock)
                        if (attribute is IfcProperty)
                            (attribute as IfcProperty).PropertyDependsOn.Add(this);
                    break;
                }
                case 2:
                {
                    if (attribute == null) break;
                    // A plain string arrives unwrapped and is wrapped here. Any other type that is
                    // not an IfcLabel makes the string cast throw.
                    if (attribute is IfcLabel)
                        Name = attribute as IfcLabel; 
                    else
                        Name = new IfcLabel((string) attribute);
                    break;
                }
                case 3:
                {
                    if (attribute == null) break;
                    if (attribute is IfcText)
                        Description = attribute as IfcText;
                    else
                        Description = new IfcText((string) attribute);
                    break;
                }
                case 4:
                {
                    if (attribute == null) break;
                    if (attribute is IfcText)
                        Expression = attribute as IfcText;
                    else
                        Expression = new IfcText((string) attribute);
                    break;
                }            
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(DependingProperty);
            attributes.Add(DependantProperty);
            attributes.Add(Name);
            attributes.Add(Description);
            attributes.Add(Expression);
            return attributes;
        }
    }
}
