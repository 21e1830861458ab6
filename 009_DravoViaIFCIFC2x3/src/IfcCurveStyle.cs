/*
 * Holds a curve style's font, width and colour. Index 0 goes to the base style, and indices 1 to 3
 * are cast into the three fields. GetAttributes appends those three fields after the base list.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurveStyle:IfcPresentationStyle, IfcPresentationStyleSelect
    {
        public IfcCurveFontOrScaledCurveFontSelect CurveFont;
        public IfcSizeSelect CurveWidth;
        public IfcColour CurveColour;
        
        public IfcCurveStyle()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                // Index 0 is handled by IfcPresentationStyle; every other case here casts straight
                // to its field's type.
                case 0: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: 
                    // Either an IfcCurveStyleFont or an IfcCurveStyleFontAndScaling fits here,
                    // since both implement this select; any other type throws
                    // InvalidCastException.
                    if(attribute != null)
                        CurveFont = (IfcCurveFontOrScaledCurveFontSelect)attribute;
                    break;
                case 2: 
                    if(attribute != null)
                        CurveWidth = (IfcSizeSelect)attribute;
                    break;
                case 3: 
                    if(attribute != null)
                        CurveColour = (IfcColour)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(CurveFont);
            attributes.Add(CurveWidth);
            attributes.Add(CurveColour);
            return attributes;
        }
    }
}
