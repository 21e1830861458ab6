/*
 * Groups ordered material layers under an optional name. Parsing index 0 builds MaterialLayers and
 * points each listed layer back at this set through ToMaterialLayerSet, so a layer can reach its
 * set directly; index 1 sets the name.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcMaterialLayerSet : IfcSuper, IfcMaterialSelect
    {
        public List<IfcMaterialLayer> MaterialLayers;
        public IfcLabel LayerSetName;

        public IfcMaterialLayerSet() {}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        List<object> lst = attribute as List<object>;
                        // A fresh list replaces any earlier one, so parsing index 0 twice keeps
                        // only the second input; layer order follows the input list.
                        MaterialLayers = new List<IfcMaterialLayer>();
                        foreach (var item_ in lst)
                        {
                            MaterialLayers.Add(item_ as IfcMaterialLayer);
                            // The back-reference write happens under IfcDocument.ConcListLock;
                            // null elements are still added to MaterialLayers but receive no
                            // back-reference.
                            lock(IfcDocument.ConcListLock)
                            {
                                if (item_ != null)
                                {
                                    (item_ as IfcMaterialLayer).ToMaterialLayerSet = this;
                                }
                            }

                        }
                    }
                break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                        {
                            LayerSetName = attribute as IfcLabel;
                        }
                        else
                        {
                            // A raw value must be a string, which is wrapped as an IfcLabel.
                            LayerSetName = new IfcLabel((string)attribute);
                        }
                    }
                break;
            }
        }

        public override List<object> GetAttributes()
        {
            var baseAttributes = base.GetAttributes();
            baseAttributes.Add(MaterialLayers);
            baseAttributes.Add(LayerSetName);
            return baseAttributes;
        }

    }
}
