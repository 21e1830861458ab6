/*
 * Represents one layer of a layer set: Parse fills material, thickness and ventilation flag from
 * indices 0 to 2, accepting either wrapped measure objects or raw values that it wraps itself.
 * GetAttributes returns those three in parse order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialLayer : IfcSuper, IfcMaterialSelect, IfcObjectReferenceSelect
    {
        public IfcMaterial Material;
        public IfcPositiveLengthMeasure  LayerThickness;
        public IfcLogical IsVentilated;
        /// <summary>
        /// Back-reference set by IfcMaterialLayerSet.Parse when this layer appears in a set's list;
        /// it has no parse index of its own and GetAttributes leaves it out.
        /// </summary>
        public IfcMaterialLayerSet ToMaterialLayerSet;

        public IfcMaterialLayer() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        Material = attribute as IfcMaterial;
                    }
                break;
                case 1:
                    if (attribute != null)
                    {
                        // A null attribute leaves LayerThickness as it was rather than clearing
                        // it.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            LayerThickness = attribute as IfcPositiveLengthMeasure ;
                        }
                        else
                        {
                            // A raw value must be a boxed double: 0.2 becomes an
                            // IfcPositiveLengthMeasure built from 0.2, while a boxed int fails the
                            // unboxing cast with InvalidCastException.
                            LayerThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLogical)
                        {
                            IsVentilated = attribute as IfcLogical;
                        }
                        else
                        {
                            // A non-null raw value is unboxed as a nullable bool, so a boxed true
                            // or false becomes a wrapped logical.
                            IsVentilated = new IfcLogical((bool?)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(Material);
            baseAttributes.Add(LayerThickness);
            baseAttributes.Add(IsVentilated);
            return baseAttributes;
        }

    }
}
