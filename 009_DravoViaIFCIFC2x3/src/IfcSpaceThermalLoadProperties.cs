/*
 * Holds the thermal load properties of a space as a property set. Parse passes indices 0 to 3 to
 * IfcPropertySetDefinition and assigns indices 4 to 13 to the ten fields. It wraps raw doubles and
 * strings in measure, text and label types and parses three enum values from text. GetAttributes
 * appends the ten fields after the base list in the same index order, so the two methods share one
 * positional layout. Null input clears the three enums but leaves every other field as it was.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcSpaceThermalLoadProperties : IfcPropertySetDefinition
    {
        /// <summary>
        /// The fields are declared in the same order as Parse indices 4 to 13.
        /// </summary>
        public IfcPositiveRatioMeasure ApplicableValueRatio;
        public IfcThermalLoadSourceEnum? ThermalLoadSource;
        public IfcPropertySourceEnum? PropertySource;
        public IfcText SourceDescription;
        public IfcPowerMeasure MaximumValue;
        public IfcPowerMeasure MinimumValue;
        public IfcTimeSeries ThermalLoadTimeSeriesValues;
        public IfcLabel UserDefinedThermalLoadSource;
        public IfcLabel UserDefinedPropertySource;
        public IfcThermalLoadTypeEnum? ThermalLoadType;

        public IfcSpaceThermalLoadProperties() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    if (attribute != null)
                    {
                        // Raw input must be a boxed double, so 0.5 becomes new
                        // IfcPositiveRatioMeasure(0.5). The value is passed on as given, with no
                        // range check in this method.
                        if (!(attribute is IfcPositiveRatioMeasure))
                            ApplicableValueRatio = new IfcPositiveRatioMeasure((double)attribute);
                        else
                            ApplicableValueRatio = attribute as IfcPositiveRatioMeasure;
                    }
                    return;
                case 5:
                    // Enum.Parse matches member names case-sensitively and throws
                    // ArgumentException on text that names no member. The same holds for indices 6
                    // and 13.
                    if (attribute == null)
                        ThermalLoadSource = null;
                    else
                        ThermalLoadSource = (IfcThermalLoadSourceEnum)Enum.Parse(typeof(IfcThermalLoadSourceEnum), attribute.ToString());
                    return;
                case 6:
                    if (attribute == null)
                        PropertySource = null;
                    else
                        PropertySource = (IfcPropertySourceEnum)Enum.Parse(typeof(IfcPropertySourceEnum), attribute.ToString());
                    return;
                case 7:
                    if (attribute != null)
                    {
                        // Raw text must be a string. IfcText here, and IfcLabel at indices 11 and
                        // 12, are built from it as given.
                        if (!(attribute is IfcText))
                            SourceDescription = new IfcText((string)attribute);
                        else
                            SourceDescription = attribute as IfcText;
                    }
                    return;
                case 8:
                    if (attribute != null)
                    {
                        // The maximum and minimum at indices 8 and 9 are read independently.
                        // Nothing here checks that the minimum is below the maximum.
                        if (!(attribute is IfcPowerMeasure))
                            MaximumValue = new IfcPowerMeasure((double)attribute);
                        else
                            MaximumValue = attribute as IfcPowerMeasure;
                    }
                    return;
                case 9:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcPowerMeasure))
                            MinimumValue = new IfcPowerMeasure((double)attribute);
                        else
                            MinimumValue = attribute as IfcPowerMeasure;
                    }
                    return;
                case 10:
                    if (attribute != null)
                    {
                        // This is a direct cast, so a value of another type throws
                        // InvalidCastException rather than being ignored.
                        ThermalLoadTimeSeriesValues = (IfcTimeSeries)attribute;
                    }
                    return;
                case 11:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcLabel))
                            UserDefinedThermalLoadSource = new IfcLabel((string)attribute);
                        else
                            UserDefinedThermalLoadSource = attribute as IfcLabel;
                    }
                    return;
                case 12:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcLabel))
                            UserDefinedPropertySource = new IfcLabel((string)attribute);
                        else
                            UserDefinedPropertySource = attribute as IfcLabel;
                    }
                    return;
                case 13:
                    // ThermalLoadType comes last at index 13, after the two user-defined labels,
                    // although it is an enum like indices 5 and 6.
                    if (attribute == null)
                        ThermalLoadType = null;
                    else
                        ThermalLoadType = (IfcThermalLoadTypeEnum)Enum.Parse(typeof(IfcThermalLoadTypeEnum), attribute.ToString());
                    return;
                default:
                    // Unknown indices reach break and end the method with nothing stored, which
                    // has the same effect as the return used by the other cases.
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Base entries come first. The ten appended here keep Parse's order from index 4 to
            // 13, and the enums are boxed, so an unset one appears as null.
            List<object> atbs = base.GetAttributes();
            atbs.Add(ApplicableValueRatio);
            atbs.Add(ThermalLoadSource);
            atbs.Add(PropertySource);
            atbs.Add(SourceDescription);
            atbs.Add(MaximumValue);
            atbs.Add(MinimumValue);
            atbs.Add(ThermalLoadTimeSeriesValues);
            atbs.Add(UserDefinedThermalLoadSource);
            atbs.Add(UserDefinedPropertySource);
            atbs.Add(ThermalLoadType);
            return atbs;
        }
    }
}
