/*
 * Holds the twelve dimensions of a crane-rail profile on top of the parameterized-profile
 * attributes. Parse is called once per attribute with its position. Indices 0 to 2 go to the base
 * type, and indices 3 to 14 each fill one dimension field. GetAttributes appends the same twelve
 * fields, in that index order, after the base's list, so both methods must be changed together if
 * a field is added or moved.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCraneRailAShapeProfileDef:IfcParameterizedProfileDef
    {
        /// <summary>
        /// Each dimension field stays null until its index arrives with a non-null value. A later
        /// null attribute does not clear it, so the previous value survives.
        /// </summary>
        public IfcPositiveLengthMeasure OverallHeight;
        public IfcPositiveLengthMeasure BaseWidth2;
        public IfcPositiveLengthMeasure Radius;
        public IfcPositiveLengthMeasure HeadWidth;
        public IfcPositiveLengthMeasure HeadDepth2;
        public IfcPositiveLengthMeasure HeadDepth3;
        public IfcPositiveLengthMeasure WebThickness;
        public IfcPositiveLengthMeasure BaseWidth4;
        public IfcPositiveLengthMeasure BaseDepth1;
        public IfcPositiveLengthMeasure BaseDepth2;
        public IfcPositiveLengthMeasure BaseDepth3;
        public IfcPositiveLengthMeasure CentreOfGravityInY;
        
        /// <summary>
        /// The constructor assigns nothing, so a fresh instance reports twelve null dimensions
        /// until Parse or direct assignment fills them.
        /// </summary>
        public IfcCraneRailAShapeProfileDef()
        {}
        
        /// <summary>
        /// An index outside 0 to 14 matches no case and is ignored without error.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                // Indices 0 to 2 hold the base profile's attributes and are passed through
                // untouched.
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
                    // A value that is already an IfcPositiveLengthMeasure is stored as that same
                    // instance. Anything else is unboxed with (Double), which only works for a
                    // boxed double: a boxed integer 5 throws InvalidCastException instead of
                    // becoming 5.0.
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            OverallHeight = attribute as IfcPositiveLengthMeasure;
                        else
                            OverallHeight = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                // Same wrap-or-unbox rule as the case above; every later dimension case repeats it
                // with only the target field changed.
                case 4: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseWidth2 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseWidth2 = new IfcPositiveLengthMeasure((Double)attribute);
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
                            HeadWidth = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadWidth = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 7: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            HeadDepth2 = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadDepth2 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 8: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            HeadDepth3 = attribute as IfcPositiveLengthMeasure;
                        else
                            HeadDepth3 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 9: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            WebThickness = attribute as IfcPositiveLengthMeasure;
                        else
                            WebThickness = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 10: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseWidth4 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseWidth4 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 11: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseDepth1 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseDepth1 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 12: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseDepth2 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseDepth2 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                case 13: 
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            BaseDepth3 = attribute as IfcPositiveLengthMeasure;
                        else
                            BaseDepth3 = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
                // Index 14 is the last one this type reads, and CentreOfGravityInY is also the
                // last entry GetAttributes appends.
                case 14: 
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
        /// Starts from the base list and appends the twelve dimensions in Parse index order 3 to
        /// 14. Unset fields go in as null entries, so the list length is the same whichever
        /// attributes were present.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(OverallHeight);
            attributes.Add(BaseWidth2);
            attributes.Add(Radius);
            attributes.Add(HeadWidth);
            attributes.Add(HeadDepth2);
            attributes.Add(HeadDepth3);
            attributes.Add(WebThickness);
            attributes.Add(BaseWidth4);
            attributes.Add(BaseDepth1);
            attributes.Add(BaseDepth2);
            attributes.Add(BaseDepth3);
            attributes.Add(CentreOfGravityInY);
            return attributes;
        }
    }
}
