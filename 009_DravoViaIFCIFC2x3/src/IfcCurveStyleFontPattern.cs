/*
 * Holds one pattern step: a visible segment length followed by an invisible one.
 * IfcCurveStyleFont.PatternList collects these in order. Parse reads the visible length at index 0
 * and the invisible length at index 1, and GetAttributes appends both after the base list.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurveStyleFontPattern:IfcSuper
    {
        public IfcLengthMeasure VisibleSegmentLength;
        public IfcPositiveLengthMeasure InvisibleSegmentLength;
        
        public IfcCurveStyleFontPattern()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    // The visible length is wrapped as IfcLengthMeasure, unlike the invisible one.
                    // A raw 0.5 at index 0 becomes IfcLengthMeasure(0.5), and a null leaves the
                    // field unchanged.
                    if(attribute != null)
                    {
                        if(attribute is IfcLengthMeasure)
                            VisibleSegmentLength = attribute as IfcLengthMeasure;
                        else
                            VisibleSegmentLength = new IfcLengthMeasure((Double)attribute);
                    }
                    break;
                case 1: 
                    // The invisible length takes IfcPositiveLengthMeasure or a boxed double; any
                    // other type throws InvalidCastException.
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveLengthMeasure)
                            InvisibleSegmentLength = attribute as IfcPositiveLengthMeasure;
                        else
                            InvisibleSegmentLength = new IfcPositiveLengthMeasure((Double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(VisibleSegmentLength);
            attributes.Add(InvisibleSegmentLength);
            return attributes;
        }
    }
}
