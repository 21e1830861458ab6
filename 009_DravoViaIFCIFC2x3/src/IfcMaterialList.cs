/*
 * Holds a plain list of materials parsed from index 0 and returned by GetAttributes; unlike the
 * layer-set and classification classes it sets no back-references on the materials it lists.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialList : IfcSuper, IfcMaterialSelect, IfcObjectReferenceSelect
    {
        public List<IfcMaterial> Materials;

        public IfcMaterialList() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        List<object> lst = attribute as List<object>;
                        // The input must be a List<object>; elements that are not IfcMaterial are
                        // stored as null, keeping the list the same length as the input.
                        Materials = new List<IfcMaterial>();
                        foreach (var item_ in lst)
                        {
                            Materials.Add(item_ as IfcMaterial);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(Materials);
            return baseAttributes;
        }

    }
}
