/*
 * Holds the link between one material and a list of classification notations, filled one attribute
 * at a time by Parse and read back in order by GetAttributes. When the material is parsed, the
 * object also registers itself in that material's ClassifiedAs list, so the link can be followed
 * from either side.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialClassificationRelationship : IfcSuper
    {
        public List<IfcClassificationNotationSelect> MaterialClassifications;
        public IfcMaterial ClassifiedMaterial;

        public IfcMaterialClassificationRelationship() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // The attribute must be a List<object>; an element that is not an
                        // IfcClassificationNotationSelect becomes a null entry rather than being
                        // skipped, so the list keeps the input's length and order.
                        List<object> lst = attribute as List<object>;
                        MaterialClassifications = new List<IfcClassificationNotationSelect>();
                        foreach (var item_ in lst)
                        {
                            MaterialClassifications.Add(item_ as IfcClassificationNotationSelect);
                        }
                    }
                break;
                case 1:
                    if (attribute != null)
                    {
                        ClassifiedMaterial = attribute as IfcMaterial;
                        // The append to the material's ClassifiedAs list runs under
                        // IfcDocument.ConcListLock, so it is serialized with any other code
                        // holding that same lock; it relies on that list already existing.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcMaterial)
                            {
                                (attribute as IfcMaterial).ClassifiedAs.Add(this);
                            }
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(MaterialClassifications);
            baseAttributes.Add(ClassifiedMaterial);
            return baseAttributes;
        }

    }
}
