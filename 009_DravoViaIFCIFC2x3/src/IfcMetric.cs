/*
 * A constraint that carries a benchmark, a source label and a data value. Parse forwards indices 0
 * to 6 to IfcConstraint and handles 7 to 9: the benchmark from enum text, the source as a label or
 * wrapped string, and the data value only if it already implements IfcMetricValueSelect.
 * GetAttributes appends the three after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMetric : IfcConstraint
    {
        public IfcBenchmarkEnum? Benchmark;
        public IfcLabel ValueSource;
        public IfcMetricValueSelect DataValue;

        public IfcMetric() {}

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
                    // A null benchmark resets the field; any other value must print as an
                    // IfcBenchmarkEnum member name or number for Enum.Parse to accept it.
                    if (attribute == null)
                    {
                        Benchmark = null;
                    }
                    else
                    {Benchmark = (IfcBenchmarkEnum)System.Enum.Parse(typeof(IfcBenchmarkEnum), attribute.ToString());}
                break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            ValueSource = attribute as IfcLabel;
                        }
                        else
                        {
                            // A raw source must be a string, which is wrapped as an IfcLabel.
                            ValueSource = new IfcLabel((string)attribute);
                        }
                    }
                break;
                case 9:
                    if (attribute != null)
                    {
                        // No wrapping is done for the select type: a raw boxed number or plain
                        // string here yields null through the as cast.
                        DataValue = attribute as IfcMetricValueSelect;
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Order is benchmark, source, value, matching indices 7 to 9.
            baseAttributes.Add(Benchmark);
            baseAttributes.Add(ValueSource);
            baseAttributes.Add(DataValue);
            return baseAttributes;
        }

    }
}
