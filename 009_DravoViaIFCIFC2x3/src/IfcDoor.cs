/*
 * Extends the building element with overall height and width at indices 8 and 9, after the base
 * handles 0 to 7. GetAttributes appends both to the base attribute list, height first.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDoor : IfcBuildingElement
    {        
        public IfcPositiveLengthMeasure OverallHeight;        
        public IfcPositiveLengthMeasure OverallWidth;
        
        public IfcDoor() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: base.Parse(attribute, atbIndex);
                    break;
                case 1: base.Parse(attribute, atbIndex);
                    break;
                case 2: base.Parse(attribute, atbIndex);
                    break;
                case 3: base.Parse(attribute, atbIndex);
                    break;
                case 4: base.Parse(attribute, atbIndex);
                    break;
                case 5: base.Parse(attribute, atbIndex);
                    break;
                case 6: base.Parse(attribute, atbIndex);
                    break;
                case 7: base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    if (attribute == null) break;
                    // A ready-made measure is reused. Otherwise the value must be a boxed double:
                    // 2.1 becomes a new measure of 2.1, while a boxed integer such as 2 throws
                    // InvalidCastException at the unboxing cast.
                    var ovh = attribute as IfcPositiveLengthMeasure;
                    if (ovh != null) this.OverallHeight = ovh;
                    else this.OverallHeight = new IfcPositiveLengthMeasure((double)attribute);
                    break;
                case 9:                    
                    if (attribute == null) break;
                    // Same handling as height, and a null attribute leaves the width unset.
                    var ovw = attribute as IfcPositiveLengthMeasure;
                    if (ovw != null) this.OverallWidth = ovw;
                    else this.OverallWidth = new IfcPositiveLengthMeasure((double)attribute);
                    break;
            }
        }
        
        public override List<object> GetAttributes()
        {
            // Height is added before width, matching indices 8 and 9. A null field is still added,
            // so positions after the base list stay fixed.
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.OverallHeight);
            attributeList.Add(this.OverallWidth);
            return attributeList;
        }
    }
}
