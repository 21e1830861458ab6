/*
 * Holds fluid-flow data for a property set. Each quantity is kept either as a single measured
 * value or as a time series, together with the fluid material and the source of the data. Parse
 * forwards indices 0 to 3 to IfcPropertySetDefinition and maps indices 4 to 18 onto the fifteen
 * fields in declaration order. GetAttributes appends the same fifteen fields in that order after
 * the base list. Measure fields accept either their wrapper type or a boxed double, which Parse
 * wraps.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System;
    using System.Collections.Generic;

    public class IfcFluidFlowProperties : IfcPropertySetDefinition
    {
        /// <summary>
        /// The only field here that Parse resets to null on a null attribute; every other field
        /// keeps its earlier value when it receives null.
        /// </summary>
        public IfcPropertySourceEnum? PropertySource;
        public IfcTimeSeries FlowConditionTimeSeries;
        public IfcTimeSeries VelocityTimeSeries;
        public IfcTimeSeries FlowrateTimeSeries;
        public IfcMaterial Fluid;
        public IfcTimeSeries PressureTimeSeries;
        public IfcLabel UserDefinedPropertySource;
        public IfcThermodynamicTemperatureMeasure TemperatureSingleValue;
        public IfcThermodynamicTemperatureMeasure WetBulbTemperatureSingleValue;
        public IfcTimeSeries WetBulbTemperatureTimeSeries;
        public IfcTimeSeries TemperatureTimeSeries;
        public IfcDerivedMeasureValue FlowrateSingleValue;
        public IfcPositiveRatioMeasure FlowConditionSingleValue;
        public IfcLinearVelocityMeasure VelocitySingleValue;
        public IfcPressureMeasure PressureSingleValue;

        public IfcFluidFlowProperties() : base() { }

        /// <summary>
        /// Indices 0 to 3 belong to the base. Each index from 4 to 18 sets exactly one field, and
        /// any other index is ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    // Converted by member name through Enum.Parse; text that is not a member name
                    // or a numeric value throws ArgumentException.
                    if (attribute != null) PropertySource = (IfcPropertySourceEnum)Enum.Parse(typeof(IfcPropertySourceEnum), attribute.ToString());
                    else PropertySource = null;
                    break;
                case 5:
                    // Stored by plain cast, so the caller must already have resolved the reference
                    // to an IfcTimeSeries object; any other type throws InvalidCastException.
                    if (attribute != null) FlowConditionTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 6:
                    if (attribute != null) VelocityTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 7:
                    if (attribute != null) FlowrateTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 8:
                    // Also a plain cast: the value must already be an IfcMaterial instance.
                    if (attribute != null) Fluid = (IfcMaterial)attribute;
                    break;
                case 9:
                    if (attribute != null) PressureTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 10:
                    // Accepts an existing IfcLabel, or a raw string that is wrapped in a new
                    // IfcLabel. Any other non-null type fails the (string) cast with
                    // InvalidCastException.
                    if (attribute != null) UserDefinedPropertySource = (attribute is IfcLabel) ? attribute as IfcLabel : new IfcLabel((string)attribute);
                    break;
                case 11:
                    // Example: a boxed 293.15 becomes new
                    // IfcThermodynamicTemperatureMeasure(293.15), while an existing measure object
                    // is stored as is. The unboxing cast needs exactly a boxed double, so a boxed
                    // int throws InvalidCastException.
                    if (attribute != null) TemperatureSingleValue = (attribute is IfcThermodynamicTemperatureMeasure) ? attribute as IfcThermodynamicTemperatureMeasure : new IfcThermodynamicTemperatureMeasure((double)attribute);
                    break;
                case 12:
                    if (attribute != null) WetBulbTemperatureSingleValue = (attribute is IfcThermodynamicTemperatureMeasure) ? attribute as IfcThermodynamicTemperatureMeasure : new IfcThermodynamicTemperatureMeasure((double)attribute);
                    break;
                case 13:
                    if (attribute != null) WetBulbTemperatureTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 14:
                    if (attribute != null) TemperatureTimeSeries = (IfcTimeSeries)attribute;
                    break;
                case 15:
                    // This single value is stored by plain cast, with no double wrapping, so it
                    // must already arrive as an IfcDerivedMeasureValue.
                    if (attribute != null) FlowrateSingleValue = (IfcDerivedMeasureValue)attribute;
                    break;
                case 16:
                    if (attribute != null) FlowConditionSingleValue = (attribute is IfcPositiveRatioMeasure) ? attribute as IfcPositiveRatioMeasure : new IfcPositiveRatioMeasure((double)attribute);
                    break;
                case 17:
                    if (attribute != null) VelocitySingleValue = (attribute is IfcLinearVelocityMeasure) ? attribute as IfcLinearVelocityMeasure : new IfcLinearVelocityMeasure((double)attribute);
                    break;
                case 18:
                    if (attribute != null) PressureSingleValue = (attribute is IfcPressureMeasure) ? attribute as IfcPressureMeasure : new IfcPressureMeasure((double)attribute);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The Add calls must stay in step with Parse indices 4 to 18; reordering either side would
        /// shift values into the wrong fields on a round trip.
        /// </summary>
        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PropertySource);
            attributes.Add(FlowConditionTimeSeries);
            attributes.Add(VelocityTimeSeries);
            attributes.Add(FlowrateTimeSeries);
            attributes.Add(Fluid);
            attributes.Add(PressureTimeSeries);
            attributes.Add(UserDefinedPropertySource);
            attributes.Add(TemperatureSingleValue);
            attributes.Add(WetBulbTemperatureSingleValue);
            attributes.Add(WetBulbTemperatureTimeSeries);
            attributes.Add(TemperatureTimeSeries);
            attributes.Add(FlowrateSingleValue);
            attributes.Add(FlowConditionSingleValue);
            attributes.Add(VelocitySingleValue);
            attributes.Add(PressureSingleValue);
            return attributes;
        }
    }
}
