/*
 * Names a curve font and keeps its ordered list of segment patterns. Index 0 sets Name, index 1
 * fills PatternList, and GetAttributes returns both after the base list. The class implements both
 * font select interfaces, so it can be assigned to IfcCurveStyle.CurveFont or to
 * IfcCurveStyleFontAndScaling.CurveFont.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurveStyleFont:IfcSuper, IfcCurveStyleFontSelect, IfcCurveFontOrScaledCurveFontSelect
    {
        public IfcLabel Name;
        public List<IfcCurveStyleFontPattern> PatternList;
        
        public IfcCurveStyleFont()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    if(attribute != null)
                    {
                        // An existing IfcLabel is reused; any other value must be a string, which
                        // gets wrapped in a new IfcLabel.
                        if(attribute is IfcLabel)
                            Name = attribute as IfcLabel;
                        else
                            Name = new IfcLabel((String)attribute);
                    }
                    break;
                case 1: 
                    if(attribute != null)
                    {
                        // Patterns keep the order they arrive in. Each item is cast to
                        // IfcCurveStyleFontPattern as it is copied into a fresh list, which
                        // replaces the previous one.
                        List<object> _PatternList = attribute as List<object>;
                        PatternList = new List<IfcCurveStyleFontPattern>();
                        foreach(IfcCurveStyleFontPattern _PatternList_Item in _PatternList)
                        {
                            PatternList.Add(_PatternList_Item);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Name);
            attributes.Add(PatternList);
            return attributes;
        }
    }
}
