/*
 * Holds the nine dimensions of a crane-rail profile on top of the parameterized-profile
 * attributes. Parse is called once per attribute: indices 0 to 2 go to the base type and indices 3
 * to 11 each fill one dimension field. GetAttributes appends those nine fields after the base
 * list, in the same order as their Parse indices.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCraneRailFShapeProfileDef:IfcParameterizedProfileDef
    {
        /// <summary>
        /// Every dimension stays null until parsed with a non-null value; a null attribute leaves
        /// the current value untouched.
        /// </summary>
        public IfcPositiveLengthMeasure OverallHeight;
        public IfcPositiveLengthMeasure HeadWidth;
        public IfcPositiveLengthMeasure Radius;
        public IfcPositiveLengthMeasure HeadDepth2;
        public IfcPositiveLengthMeasure HeadDepth3;
        public IfcPositiveLengthMeasure WebThickness;
        public IfcPositiveLengthMeasure BaseDepth1;
        public IfcPositiveLengthMeasure BaseDepth2;
        public IfcPositiveLengthMeasure CentreOfGravityInY;
        
        public IfcCraneRailFShapeProfileDef()
        {}
        
        /// <summary>
        /// An index outside 0 to 11 hits no case and is silently ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                // Indices 0 to 2 are the base profile's attributes and are forwarded unchanged.
                case 0: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: 
                    // A ready IfcPositiveLengthMeasure is kept as is; otherwise the value must be
                    // a boxed double. For example, 120.0 becomes a new measure holding 120.0,
                    // while a boxed int throws InvalidCastException.
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            OverallHeight = attribute as IfcPositiveLengthMeasure;
                        else
                            OverallHeight = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                // HeadWidth is at index 4 here but at index 6 in IfcCraneRailAShapeProfileDef.
                // Code that moves values between the two profiles must match fields by name, not
                // by position.
                case 4: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            HeadWidth = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadWidth = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 5: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            Radius = attribute as IfcPositiveLengthMeasure;
                        else
                            Radius = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 6: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            HeadDepth2 = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadDepth2 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 7: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            HeadDepth3 = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadDepth3 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 8: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            WebThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            WebThickness = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 9: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseDepth1 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseDepth1 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 10: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseDepth2 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseDepth2 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 11: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            CentreOfGravityInY = attribute as IfcPositiveLengthMeasure;
                        else
                            CentreOfGravityInY = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends the nine dimensions in index order 3 to 11 after the base entries. A field never
        /// parsed contributes a null entry rather than being skipped.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(OverallHeight);
            attributes.Add(HeadWidth);
            attributes.Add(Radius);
            attributes.Add(HeadDepth2);
            attributes.Add(HeadDepth3);
            attributes.Add(WebThickness);
            attributes.Add(BaseDepth1);
            attributes.Add(BaseDepth2);
            attributes.Add(CentreOfGravityInY);
            return attributes;
        }
    }
}
