/*
 * Reads the attributes of an objective constraint one index at a time and lists them back in the
 * same order. Indices 0 to 6 go to the base class, 7 and 8 take metric references, 9 takes an
 * enumeration value and 10 takes a label. GetAttributes appends the four own fields after the base
 * list, so each output position follows the parse index.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcObjective : IfcConstraint
    {
        public IfcMetric BenchmarkValues;
        public IfcMetric ResultValues;
        public IfcObjectiveEnum? ObjectiveQualifier;
        public IfcLabel UserDefinedQualifier;
        public IfcObjective() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    // A null leaves the field as it was. Any non-null value that is not an
                    // IfcMetric throws InvalidCastException.
                    if (attribute != null) BenchmarkValues = (IfcMetric)attribute;
                    break;
                case 8:
                    if (attribute != null) ResultValues = (IfcMetric)attribute;
                    break;
                case 9:
                    // Unlike the reference fields, a null here clears the value. Otherwise the
                    // text must match a member name exactly, because Enum.Parse with this overload
                    // is case-sensitive and throws ArgumentException when nothing matches.
                    if (attribute == null) ObjectiveQualifier = null;
                    else ObjectiveQualifier = (IfcObjectiveEnum)Enum.Parse(typeof(IfcObjectiveEnum), attribute.ToString());
                    break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) UserDefinedQualifier = attribute as IfcLabel;
                        else UserDefinedQualifier = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(BenchmarkValues);
            attributeList.Add(ResultValues);
            attributeList.Add(ObjectiveQualifier);
            attributeList.Add(UserDefinedQualifier);
            return attributeList;
        }
    }
}
