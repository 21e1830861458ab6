/*
 * Pairs a curve font with a scale factor and a name. Parse reads the name, font and scaling at
 * indices 0 to 2, and GetAttributes appends them in the same order after the base list. Because
 * the class implements IfcCurveFontOrScaledCurveFontSelect, an instance can be used as
 * IfcCurveStyle.CurveFont.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurveStyleFontAndScaling:IfcSuper, IfcCurveFontOrScaledCurveFontSelect
    {
        public IfcLabel Name;
        public IfcCurveStyleFontSelect CurveFont;
        public IfcPositiveRatioMeasure CurveFontScaling;
        
        public IfcCurveStyleFontAndScaling()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    // A ready IfcLabel is kept; otherwise the value must be a string, which gets
                    // wrapped.
                    if(attribute != null)
                    {
                        if(attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((String)attribute);
                    }
                    break;
                case 1: 
                    // IfcCurveStyleFont implements this select, so a plain font defined elsewhere
                    // can be referenced here and scaled.
                    if(attribute != null)
                        CurveFont = (IfcCurveStyleFontSelect)attribute;
                    break;
                case 2: 
                    // A raw scaling of 2.0 becomes a new IfcPositiveRatioMeasure holding 2.0; a
                    // string or boxed integer throws InvalidCastException at the (Double) cast.
                    if(attribute != null)
                    {
                        if(attribute is IfcPositiveRatioMeasure)
                            CurveFontScaling = attribute as IfcPositiveRatioMeasure;
                        else
                            CurveFontScaling = new IfcPositiveRatioMeasure((Double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Name);
            attributes.Add(CurveFont);
            attributes.Add(CurveFontScaling);
            return attributes;
        }
    }
}
