/*
 * Pairs a value with its unit; both attributes are stored only if they already implement the
 * select interfaces, and nothing is wrapped.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMeasureWithUnit : IfcSuper, IfcAppliedValueSelect, IfcConditionCriterionSelect, IfcMetricValueSelect
    {
        public IfcValue ValueComponent;
        public IfcUnit UnitComponent;

        public IfcMeasureWithUnit() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // A non-null attribute of another type yields null through the as cast,
                        // the same result as a missing value.
                        ValueComponent = attribute as IfcValue;
                    }
                break;
                case 1:
                    if (attribute != null)
                    {
                        UnitComponent = attribute as IfcUnit;
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(ValueComponent);
            baseAttributes.Add(UnitComponent);
            return baseAttributes;
        }

    }
}
