/*
 * Parses nine optional optical ratios for a material and lists them back in order. Index 0 goes to
 * the base class, and indices 1 to 9 each fill one ratio field, accepting either an existing
 * IfcPositiveRatioMeasure or a boxed double that is wrapped in a new one. GetAttributes appends
 * the nine fields after the base list in the same index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOpticalMaterialProperties : IfcMaterialProperties
    {
        /// <summary>
        /// Field order here follows the parse indices. Visible reflectance lists Back before Front,
        /// while solar reflectance lists Front before Back.
        /// </summary>
        public IfcPositiveRatioMeasure VisibleTransmittance;
        public IfcPositiveRatioMeasure SolarTransmittance;
        public IfcPositiveRatioMeasure ThermalIrTransmittance;
        public IfcPositiveRatioMeasure ThermalIrEmissivityBack;
        public IfcPositiveRatioMeasure ThermalIrEmissivityFront;
        public IfcPositiveRatioMeasure VisibleReflectanceBack;
        public IfcPositiveRatioMeasure VisibleReflectanceFront;
        public IfcPositiveRatioMeasure SolarReflectanceFront;
        public IfcPositiveRatioMeasure SolarReflectanceBack;
        public IfcOpticalMaterialProperties() { }

        /// <summary>
        /// Indices above 9 are ignored. A null value at any index leaves the previous field value
        /// in place instead of clearing it.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // A boxed double such as 0.85 becomes new IfcPositiveRatioMeasure(0.85). A
                    // boxed float, int or decimal, or a string, fails the unboxing cast and throws
                    // InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) VisibleTransmittance = attribute as IfcPositiveRatioMeasure;
                        else VisibleTransmittance = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) SolarTransmittance = attribute as IfcPositiveRatioMeasure;
                        else SolarTransmittance = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) ThermalIrTransmittance = attribute as IfcPositiveRatioMeasure;
                        else ThermalIrTransmittance = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) ThermalIrEmissivityBack = attribute as IfcPositiveRatioMeasure;
                        else ThermalIrEmissivityBack = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) ThermalIrEmissivityFront = attribute as IfcPositiveRatioMeasure;
                        else ThermalIrEmissivityFront = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) VisibleReflectanceBack = attribute as IfcPositiveRatioMeasure;
                        else VisibleReflectanceBack = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) VisibleReflectanceFront = attribute as IfcPositiveRatioMeasure;
                        else VisibleReflectanceFront = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                // Index 8 is front and index 9 is back for solar reflectance, the reverse of
                // indices 6 and 7 for visible reflectance. Swapping these cases would silently
                // exchange the two values.
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) SolarReflectanceFront = attribute as IfcPositiveRatioMeasure;
                        else SolarReflectanceFront = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) SolarReflectanceBack = attribute as IfcPositiveRatioMeasure;
                        else SolarReflectanceBack = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Unset ratios are still added as null entries, so the list always holds nine entries
            // past the base part.
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(VisibleTransmittance);
            attributeList.Add(SolarTransmittance);
            attributeList.Add(ThermalIrTransmittance);
            attributeList.Add(ThermalIrEmissivityBack);
            attributeList.Add(ThermalIrEmissivityFront);
            attributeList.Add(VisibleReflectanceBack);
            attributeList.Add(VisibleReflectanceFront);
            // Front is added before Back here to stay aligned with indices 8 and 9. Changing this
            // order breaks the index match with Parse.
            attributeList.Add(SolarReflectanceFront);
            attributeList.Add(SolarReflectanceBack);
            return attributeList;
        }
    }
}
