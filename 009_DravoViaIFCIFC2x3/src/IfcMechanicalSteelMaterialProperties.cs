/*
 * Extends the mechanical properties with steel stress and strain values and a list of relaxations.
 * Parse forwards indices 0 to 5 to IfcMechanicalMaterialProperties and fills indices 6 to 12
 * itself, wrapping boxed doubles in the matching measure types and collecting index 12 into a list
 * of IfcRelaxation. GetAttributes appends the seven fields after the base list in the same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMechanicalSteelMaterialProperties : IfcMechanicalMaterialProperties
    {
        public IfcPressureMeasure YieldStress;
        public IfcPressureMeasure UltimateStress;
        public IfcPositiveRatioMeasure UltimateStrain;
        public IfcModulusOfElasticityMeasure HardeningModule;
        public IfcPressureMeasure ProportionalStress;
        public IfcPositiveRatioMeasure PlasticStrain;
        /// <summary>
        /// Null until index 12 is parsed with a non-null value; it is not created empty up front.
        /// </summary>
        public List<IfcRelaxation> Relaxations;

        public IfcMechanicalSteelMaterialProperties() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Indices 0 to 5 reach the material reference and the general mechanical measures
                // through the base chain.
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
                    // Stress slots 6, 7 and 10 all use IfcPressureMeasure and strain slots 8 and
                    // 11 use IfcPositiveRatioMeasure, so the index alone decides which field a
                    // value lands in; a null keeps the earlier value.
                    if (attribute != null)
                    {
                        if (attribute is IfcPressureMeasure)
                        {
                            YieldStress = attribute as IfcPressureMeasure ;
                        }
                        else
                        {
                            // For example a boxed 235000000.0 becomes an IfcPressureMeasure built
                            // from that value; the attribute must be a double, not an int, to
                            // unbox.
                            YieldStress = new IfcPressureMeasure((double)attribute);
                        }
                    }
                break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPressureMeasure)
                        {
                            UltimateStress = attribute as IfcPressureMeasure ;
                        }
                        else
                        {
                            UltimateStress = new IfcPressureMeasure((double)attribute);
                        }
                    }
                break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure)
                        {
                            UltimateStrain = attribute as IfcPositiveRatioMeasure ;
                        }
                        else
                        {
                            UltimateStrain = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcModulusOfElasticityMeasure)
                        {
                            HardeningModule = attribute as IfcModulusOfElasticityMeasure ;
                        }
                        else
                        {
                            // The hardening module uses the same modulus type as the base class's
                            // Young and shear moduli.
                            HardeningModule = new IfcModulusOfElasticityMeasure((double)attribute);
                        }
                    }
                break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcPressureMeasure)
                        {
                            ProportionalStress = attribute as IfcPressureMeasure ;
                        }
                        else
                        {
                            ProportionalStress = new IfcPressureMeasure((double)attribute);
                        }
                    }
                break;
                case 11:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure)
                        {
                            PlasticStrain = attribute as IfcPositiveRatioMeasure ;
                        }
                        else
                        {
                            PlasticStrain = new IfcPositiveRatioMeasure((double)attribute);
                        }
                    }
                break;
                case 12:
                    if (attribute != null)
                    {
                        // The input must be a List<object>; each element is cast with as, so a
                        // non-relaxation entry becomes null and the list keeps the input's length
                        // and order, and a second parse of index 12 replaces the list.
                        List<object> lst = attribute as List<object>;
                        Relaxations = new List<IfcRelaxation>();
                        foreach (var item_ in lst)
                        {
                            Relaxations.Add(item_ as IfcRelaxation);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Seven entries follow the base list in parse order 6 to 12; unset ones appear as
            // null.
            baseAttributes.Add(YieldStress);
            baseAttributes.Add(UltimateStress);
            baseAttributes.Add(UltimateStrain);
            baseAttributes.Add(HardeningModule);
            baseAttributes.Add(ProportionalStress);
            baseAttributes.Add(PlasticStrain);
            baseAttributes.Add(Relaxations);
            return baseAttributes;
        }

    }
}
