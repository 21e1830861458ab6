/*
 * Describes a profile made from a parent profile, a 2D transformation operator and a label.
 * Indices 0 and 1 go to IfcProfileDef, and indices 2 to 4 fill ParentProfile, Operator and Label.
 * GetAttributes appends those three after the base entries in the same order.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDerivedProfileDef:IfcProfileDef
    {
        public IfcProfileDef ParentProfile;
        public IfcCartesianTransformationOperator2D Operator;
        public IfcLabel Label;
        
        public IfcDerivedProfileDef()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: 
                    // The parent may be any IfcProfileDef, including another IfcDerivedProfileDef,
                    // so chains of derived profiles can form.
                    if(attribute != null)
                        ParentProfile = (IfcProfileDef)attribute;
                    break;
                case 3: 
                    if(attribute != null)
                        Operator = (IfcCartesianTransformationOperator2D)attribute;
                    break;
                case 4: 
                    // The label is kept if it is already an IfcLabel; otherwise the value must be
                    // a string, which gets wrapped.
                    if(attribute != null)
                    {
                        if(attribute is IfcLabel)
                            Label = attribute as IfcLabel;
                        else
                            Label = new IfcLabel((String)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(ParentProfile);
            attributes.Add(Operator);
            attributes.Add(Label);
            return attributes;
        }
    }
}
