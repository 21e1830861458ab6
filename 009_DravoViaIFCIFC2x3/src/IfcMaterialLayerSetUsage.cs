/*
 * Ties a layer set to how it is applied: the set, a direction, a sense and an offset from the
 * reference line. Parse turns enum attributes from their text form into nullable enum values and
 * wraps raw numbers as length measures; GetAttributes returns the four fields in parse order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialLayerSetUsage : IfcSuper, IfcMaterialSelect
    {
        public IfcMaterialLayerSet ForLayerSet;
        public IfcLayerSetDirectionEnum? LayerSetDirection;
        public IfcDirectionSenseEnum? DirectionSense;
        public IfcLengthMeasure OffsetFromReferenceLine;

        public IfcMaterialLayerSetUsage() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // The layer set is stored only if the attribute is an IfcMaterialLayerSet;
                        // any other type gives null through the as cast.
                        ForLayerSet = attribute as IfcMaterialLayerSet;
                    }
                break;
                case 1:
                    // Unlike the reference and measure fields, a null enum attribute explicitly
                    // clears the field; otherwise the ToString text goes through Enum.Parse, which
                    // needs a member name or numeric text and throws ArgumentException for
                    // anything else.
                    if (attribute == null)
                    {
                        LayerSetDirection = null;
                    }
                    else
                    {LayerSetDirection = (IfcLayerSetDirectionEnum)System.Enum.Parse(typeof(IfcLayerSetDirectionEnum), attribute.ToString());}
                break;
                case 2:
                    if (attribute == null)
                    {
                        DirectionSense = null;
                    }
                    else
                    {DirectionSense = (IfcDirectionSenseEnum)System.Enum.Parse(typeof(IfcDirectionSenseEnum), attribute.ToString());}
                break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                        {
                            OffsetFromReferenceLine = attribute as IfcLengthMeasure ;
                        }
                        else
                        {
                            // A raw offset such as -0.05 must be a boxed double and is passed to
                            // the IfcLengthMeasure constructor; a boxed int would fail to unbox.
                            OffsetFromReferenceLine = new IfcLengthMeasure((double)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(ForLayerSet);
            // Enum fields are added as boxed nullable values, so an unset direction or sense
            // appears as a null entry.
            baseAttributes.Add(LayerSetDirection);
            baseAttributes.Add(DirectionSense);
            baseAttributes.Add(OffsetFromReferenceLine);
            return baseAttributes;
        }

    }
}
