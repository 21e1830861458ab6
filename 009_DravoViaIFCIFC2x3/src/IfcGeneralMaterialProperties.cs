/*
 * Holds general physical data for a material. Index 0 goes to IfcMaterialProperties, and indices 1
 * to 3 set the molecular weight, porosity and mass density, in the same order GetAttributes
 * appends them. Each accepts its measure wrapper or a boxed double that Parse wraps.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcGeneralMaterialProperties : IfcMaterialProperties
    {
        public IfcMolecularWeightMeasure MolecularWeight;
        public IfcNormalisedRatioMeasure Porosity;
        public IfcMassDensityMeasure MassDensity;

        public IfcGeneralMaterialProperties() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // Example: Parse(18.015, 1) stores new IfcMolecularWeightMeasure(18.015). A
                    // null attribute leaves the previous value, and a non-double primitive throws
                    // InvalidCastException.
                    if (attribute != null) MolecularWeight = (attribute is IfcMolecularWeightMeasure) ? attribute as IfcMolecularWeightMeasure : new IfcMolecularWeightMeasure((double)attribute);
                    break;
                case 2:
                    // Parse itself applies no range check before wrapping the value.
                    if (attribute != null) Porosity = (attribute is IfcNormalisedRatioMeasure) ? attribute as IfcNormalisedRatioMeasure : new IfcNormalisedRatioMeasure((double)attribute);
                    break;
                case 3:
                    if (attribute != null) MassDensity = (attribute is IfcMassDensityMeasure) ? attribute as IfcMassDensityMeasure : new IfcMassDensityMeasure((double)attribute);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The three fields are appended after the base list, in the same order as Parse indices 1
        /// to 3.
        /// </summary>
        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(MolecularWeight);
            attributes.Add(Porosity);
            attributes.Add(MassDensity);
            return attributes;
        }
    }
}
