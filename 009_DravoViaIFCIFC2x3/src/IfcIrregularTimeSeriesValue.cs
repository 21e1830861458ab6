/*
 * Reads one entry of an irregular time series: a time stamp at position 0 and a list of values at
 * position 1. It does not call the base Parse and ignores other positions. GetAttributes appends
 * both values after the base values.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcIrregularTimeSeriesValue : IfcSuper {
        public IfcDateTimeSelect TimeStamp;
        public List<IfcValue> ListValues;
        public IfcIrregularTimeSeriesValue() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                case 0:
                    if (attribute != null) {
                        TimeStamp = (IfcDateTimeSelect)attribute;
                    }
                    break;
                case 1:
                    if (attribute != null) {
                        // Each item is cast to IfcValue in list order, so the values keep the
                        // order of the source list.
                        List<Object> StepListValues = attribute as List<Object>;
                        ListValues = new List<IfcValue>();
                        foreach (var item in StepListValues) {
                            ListValues.Add((IfcValue)item);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(TimeStamp);
            atts.Add(ListValues);
            return atts;
        }
    }
}
