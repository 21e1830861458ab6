/*
 * Stores the general mechanical measures of a material on top of IfcMaterialProperties. Parse lets
 * the base class read the material at index 0 and fills viscosity, Young's modulus, shear modulus,
 * Poisson ratio and thermal expansion from indices 1 to 5. Each accepts either its measure type or
 * a boxed double that it wraps. The concrete and steel subclasses forward indices 0 to 5 here and
 * continue from index 6.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMechanicalMaterialProperties : IfcMaterialProperties
    {
        public IfcDynamicViscosityMeasure DynamicViscosity;
        public IfcModulusOfElasticityMeasure YoungModulus;
        public IfcModulusOfElasticityMeasure ShearModulus;
        public IfcPositiveRatioMeasure PoissonRatio;
        public IfcThermalExpansionCoefficientMeasure ThermalExpansionCoefficient;

        public IfcMechanicalMaterialProperties() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Index 0 belongs to the base class, which sets Material.
                case 0:
                    base.Parse(attribute, atbIndex);
                break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcDynamicViscosityMeasure)
                        {
                            DynamicViscosity = attribute as IfcDynamicViscosityMeasure ;
                        }
                        else
                        {
                            // A raw value must be a boxed double, for example 0.001 becomes an
                            // IfcDynamicViscosityMeasure; a null attribute leaves the field
                            // unchanged.
                            DynamicViscosity = new IfcDynamicViscosityMeasure((double)attribute);
                        }
                    }
                break;
                case 2:
                    if (attribute != null)
                    {
                        // Indices 2 and 3 share the IfcModulusOfElasticityMeasure type, so only
                        // the index tells Young's modulus from shear modulus; swapping the cases
                        // would swap the values without any error.
                        if (attribute is IfcModulusOfElasticityMeasure)
                        {
                            YoungModulus = attribute as IfcModulusOfElasticityMeasure ;
                        }
                        else
                        {
                            YoungModulus = new IfcModulusOfElasticityMeasure((double)attribute);
                        }
                    }
                break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcModulusOfElasticityMeasure)
                        {
                            ShearModulus = attribute as IfcModulusOfElasticityMeasure ;
                        }
                        else
                        {
                            ShearModulus = new IfcModulusOfElasticityMeasure((double)attribute);
                        }
                    }
                break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure)
                        {
                            PoissonRatio = attribute as IfcPositiveRatioMeasure ;
                        }
                        else
                        {
                            // For example 0.3 becomes an IfcPositiveRatioMeasure built from 0.3;
                            // no sign or range check is made in this method.
                            PoissonRatio = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcThermalExpansionCoefficientMeasure)
                        {
                            ThermalExpansionCoefficient = attribute as IfcThermalExpansionCoefficientMeasure ;
                        }
                        else
                        {
                            ThermalExpansionCoefficient = new IfcThermalExpansionCoefficientMeasure((double)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            // The five fields are added after the base list in parse order 1 to 5, nulls included,
            // and the steel and concrete subclasses append further fields after them.
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(DynamicViscosity);
            baseAttributes.Add(YoungModulus);
            baseAttributes.Add(ShearModulus);
            baseAttributes.Add(PoissonRatio);
            baseAttributes.Add(ThermalExpansionCoefficient);
            return baseAttributes;
        }

    }
}
