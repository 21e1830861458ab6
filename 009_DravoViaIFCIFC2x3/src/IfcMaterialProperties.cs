/*
 * Abstract base for property sets attached to a material: it parses the material reference at
 * index 0, and the mechanical property subclasses forward index 0 here while handling their own
 * higher indices.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcMaterialProperties : IfcSuper
    {
        public IfcMaterial Material;

        public IfcMaterialProperties() {}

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
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            // Material comes after whatever IfcSuper returns; subclasses append their own fields
            // after it.
            baseAttributes.Add(Material);
            return baseAttributes;
        }

    }
}
