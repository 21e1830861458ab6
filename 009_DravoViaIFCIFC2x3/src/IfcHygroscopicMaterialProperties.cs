/*
 * Reads hygroscopic material properties: position 0 goes to IfcMaterialProperties.Parse, and
 * positions 1 to 5 fill five measure fields. A measure can arrive as its wrapper type, which is
 * kept as the same instance, or as a boxed double, which is wrapped in a new instance.
 * GetAttributes appends the five measures after the base values in position order.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcHygroscopicMaterialProperties : IfcMaterialProperties {
        public IfcPositiveRatioMeasure UpperVaporResistanceFactor;
        public IfcPositiveRatioMeasure LowerVaporResistanceFactor;
        public IfcIsothermalMoistureCapacityMeasure IsothermalMoistureCapacity;
        public IfcVaporPermeabilityMeasure VaporPermeability;
        public IfcMoistureDiffusivityMeasure MoistureDiffusivity;
        public IfcHygroscopicMaterialProperties() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // For example, a boxed 1.5 becomes new IfcPositiveRatioMeasure(1.5). A null
                    // attribute leaves the field as it was, which is null on a new object.
                    if (attribute != null) {
                        if (attribute is IfcPositiveRatioMeasure) {
                            UpperVaporResistanceFactor = attribute as IfcPositiveRatioMeasure;
                        }
                        else {
                            // The cast unboxes, so the value must be a boxed double, and a boxed
                            // int or long throws InvalidCastException.
                            UpperVaporResistanceFactor = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null) {
                        if (attribute is IfcPositiveRatioMeasure) {
                            LowerVaporResistanceFactor = attribute as IfcPositiveRatioMeasure;
                        }
                        else {
                            // Same rule as for the upper factor: a wrapper is reused and a boxed
                            // double is wrapped.
                            LowerVaporResistanceFactor = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                    break;
                case 3:
                    if (attribute != null) {
                        if (attribute is IfcIsothermalMoistureCapacityMeasure) {
                            IsothermalMoistureCapacity = attribute as IfcIsothermalMoistureCapacityMeasure;
                        }
                        else {
                            // Wrapped the same way into a new
                            // IfcIsothermalMoistureCapacityMeasure.
                            IsothermalMoistureCapacity = new IfcIsothermalMoistureCapacityMeasure((double)attribute);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null) {
                        if (attribute is IfcVaporPermeabilityMeasure) {
                            VaporPermeability = attribute as IfcVaporPermeabilityMeasure;
                        }
                        else {
                            // Wrapped into a new IfcVaporPermeabilityMeasure. The same unboxing
                            // rule for doubles applies here.
                            VaporPermeability = new IfcVaporPermeabilityMeasure((double)attribute);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null) {
                        if (attribute is IfcMoistureDiffusivityMeasure) {
                            MoistureDiffusivity = attribute as IfcMoistureDiffusivityMeasure;
                        }
                        else {
                            // This is the last of the five measures, and positions above 5 go to
                            // the default case and are ignored.
                            MoistureDiffusivity = new IfcMoistureDiffusivityMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            // The base list comes first, followed by the five measures in the order Parse reads
            // them.
            List<object> atts = base.GetAttributes();
            atts.Add(UpperVaporResistanceFactor);
            atts.Add(LowerVaporResistanceFactor);
            atts.Add(IsothermalMoistureCapacity);
            atts.Add(VaporPermeability);
            atts.Add(MoistureDiffusivity);
            return atts;
        }
    }
}
