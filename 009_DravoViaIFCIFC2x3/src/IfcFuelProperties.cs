/*
 * Holds fuel data attached to a material. Index 0 goes to IfcMaterialProperties, and indices 1 to
 * 4 fill the combustion temperature, the carbon content and the lower and higher heating values.
 * Each value is stored as given when it is already the matching measure type, and otherwise
 * wrapped from a boxed double. GetAttributes appends the four fields in that same order.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcFuelProperties : IfcMaterialProperties
    {
        public IfcThermodynamicTemperatureMeasure CombustionTemperature;
        public IfcPositiveRatioMeasure CarbonContent;
        public IfcHeatingValueMeasure LowerHeatingValue;
        public IfcHeatingValueMeasure HigherHeatingValue;

        public IfcFuelProperties() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // A null attribute leaves the field unchanged rather than clearing it.
                    // Example: Parse(1200.0, 1) stores new
                    // IfcThermodynamicTemperatureMeasure(1200.0).
                    if (attribute != null) CombustionTemperature = (attribute is IfcThermodynamicTemperatureMeasure) ? attribute as IfcThermodynamicTemperatureMeasure : new IfcThermodynamicTemperatureMeasure((double)attribute);
                    break;
                case 2:
                    // Any non-null value that is neither the wrapper nor a boxed double throws
                    // InvalidCastException at the unboxing cast.
                    if (attribute != null) CarbonContent = (attribute is IfcPositiveRatioMeasure) ? attribute as IfcPositiveRatioMeasure : new IfcPositiveRatioMeasure((double)attribute);
                    break;
                case 3:
                    if (attribute != null) LowerHeatingValue = (attribute is IfcHeatingValueMeasure) ? attribute as IfcHeatingValueMeasure : new IfcHeatingValueMeasure((double)attribute);
                    break;
                case 4:
                    if (attribute != null) HigherHeatingValue = (attribute is IfcHeatingValueMeasure) ? attribute as IfcHeatingValueMeasure : new IfcHeatingValueMeasure((double)attribute);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The four fields are appended after the base list, at the positions that match Parse
        /// indices 1 to 4.
        /// </summary>
        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(CombustionTemperature);
            attributes.Add(CarbonContent);
            attributes.Add(LowerHeatingValue);
            attributes.Add(HigherHeatingValue);
            return attributes;
        }
    }
}
