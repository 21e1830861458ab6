/*
 * Extends an applied value with a cost type and a condition. Because it implements
 * IfcMetricValueSelect, it can stand wherever that type is expected. Parse forwards indices 0 to 5
 * to IfcAppliedValue and stores indices 6 and 7 here. GetAttributes appends CostType and then
 * Condition after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCostValue : IfcAppliedValue, IfcMetricValueSelect
    {
        public IfcLabel CostType;
        public IfcText Condition;

        public IfcCostValue() { }

        public override void Parse(object attribute,int atbIndex)
        {
            // Indices 6 and 7 are not passed to the base, so IfcAppliedValue never sees them;
            // indices above 7 are ignored.
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute,atbIndex);
                    break;
                case 1:
                    base.Parse(attribute,atbIndex);
                    break;
                case 2:
                    base.Parse(attribute,atbIndex);
                    break;
                case 3:
                    base.Parse(attribute,atbIndex);
                    break;
                case 4:
                    base.Parse(attribute,atbIndex);
                    break;
                case 5:
                    base.Parse(attribute,atbIndex);
                    break;
                case 6:
                    if(attribute!=null)
                    {
                        // CostType and Condition follow the same rule: an already-typed value is
                        // reused, a string is wrapped, and null leaves the field untouched.
                        if(attribute is IfcLabel)
                        {
                            CostType=(attribute as IfcLabel);
                        }
                        else
                        {
                            CostType=new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 7:
                    if(attribute!=null)
                    {
                        if(attribute is IfcText)
                        {
                            Condition=(attribute as IfcText);
                        }
                        else
                        {
                            Condition=new IfcText((string)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(CostType);
            Attributes.Add(Condition);

            return Attributes;
        }
    }
}
