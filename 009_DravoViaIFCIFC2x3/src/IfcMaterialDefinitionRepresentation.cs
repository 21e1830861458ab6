/*
 * Extends the product representation with the material it depicts: indices 0 to 2 are handed to
 * the base parser, and index 3 sets RepresentedMaterial and also appends this object to that
 * material's HasRepresentation list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialDefinitionRepresentation : IfcProductRepresentation
    {
        public IfcMaterial RepresentedMaterial;

        public IfcMaterialDefinitionRepresentation() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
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
                    if (attribute != null)
                    {
                        RepresentedMaterial = attribute as IfcMaterial;
                        // The append runs under IfcDocument.ConcListLock so it is serialized with
                        // other holders of that lock; a value that is not an IfcMaterial leaves
                        // the field null and adds nothing.
                        lock(IfcDocument.ConcListLock)
                        {
                        if(attribute is IfcMaterial)
                        {
                            (attribute as IfcMaterial).HasRepresentation.Add(this);
                        }
                        }


                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(RepresentedMaterial);
            return baseAttributes;
        }

    }
}
