/*
 * Extends the mechanical material properties with concrete-specific values. Parse sends indices 0
 * to 5 to IfcMechanicalMaterialProperties, which handles the material reference and the general
 * mechanical measures, and fills indices 6 to 11 itself. Each numeric slot accepts either a ready
 * measure object or a boxed double that it wraps; each text slot accepts an IfcText or a string.
 * GetAttributes appends the six concrete fields after the base list in the same order as indices 6
 * to 11.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMechanicalConcreteMaterialProperties : IfcMechanicalMaterialProperties
    {
        public IfcPressureMeasure CompressiveStrength;
        public IfcPositiveLengthMeasure MaxAggregateSize;
        public IfcText AdmixturesDescription;
        public IfcText Workability;
        public IfcNormalisedRatioMeasure ProtectivePoreRatio;
        public IfcText WaterImpermeability;

        public IfcMechanicalConcreteMaterialProperties() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Cases 0 to 5 forward unchanged and only the index decides which base field is
                // set, so these cases must stay in step with the base class's numbering; an index
                // above 11 is ignored.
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
                    // A null attribute leaves the field untouched rather than clearing it, so a
                    // value set earlier survives a later null.
                    if (attribute != null)
                    {
                        if (attribute is IfcPressureMeasure)
                        {
                            CompressiveStrength = attribute as IfcPressureMeasure ;
                        }
                        else
                        {
                            // For example a boxed 30000000.0 becomes an IfcPressureMeasure built
                            // from that number; a boxed integer or a string would fail the
                            // unboxing cast with InvalidCastException.
                            CompressiveStrength = new IfcPressureMeasure((double)attribute);
                        }
                    }
                break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            MaxAggregateSize = attribute as IfcPositiveLengthMeasure ;
                        }
                        else
                        {
                            MaxAggregateSize = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcText)
                        {
                            AdmixturesDescription = attribute as IfcText;
                        }
                        else
                        {
                            // Plain strings are wrapped as IfcText; any other non-null type fails
                            // the string cast.
                            AdmixturesDescription = new IfcText((string)attribute);
                        }
                    }
                break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcText)
                        {
                            Workability = attribute as IfcText;
                        }
                        else
                        {
                            Workability = new IfcText((string)attribute);
                        }
                    }
                break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                        {
                            ProtectivePoreRatio = attribute as IfcNormalisedRatioMeasure ;
                        }
                        else
                        {
                            // The raw double is handed to the IfcNormalisedRatioMeasure
                            // constructor with no range check in this method.
                            ProtectivePoreRatio = new IfcNormalisedRatioMeasure((double)attribute);
                        }
                    }
                break;
                case 11:
                    if (attribute != null)
                    {
                        if (attribute is IfcText)
                        {
                            WaterImpermeability = attribute as IfcText;
                        }
                        else
                        {
                            WaterImpermeability = new IfcText((string)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Entries follow parse order 6 to 11 after whatever the base returns; unset fields are
            // added as nulls, so the list length never depends on which values were present.
            baseAttributes.Add(CompressiveStrength);
            baseAttributes.Add(MaxAggregateSize);
            baseAttributes.Add(AdmixturesDescription);
            baseAttributes.Add(Workability);
            baseAttributes.Add(ProtectivePoreRatio);
            baseAttributes.Add(WaterImpermeability);
            return baseAttributes;
        }

    }
}
