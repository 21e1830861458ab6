/*
 * Rebuilds an equipment entity's geometry by removing its old geometry from the main view model's
 * geometry layer, adding three CustomData defaults if missing, and building new geometry with
 * GetCreateEquipmentGeometry. The new geometry is then added to the layer, given the entity's
 * transform and shown with a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        public void UpdateEquipmentGeometry(XcEntity equipment)
        {
            if (equipment.Geometry != null)
            {
                // The Contains guard means geometry that was never on the layer is only detached
                // from the entity.
                if (_mainVM.GetGeometryLayer().Geometry.Contains(equipment.Geometry))
                {
                    _mainVM.GetGeometryLayer().Geometry.Remove(equipment.Geometry);
                }

                equipment.Geometry = null;
            }

            // Each default is added only when its key is missing, so existing values survive
            // repeated calls.
            if (!equipment.CustomData.ContainsKey(ale.jnh("", 60461)))
            {
                equipment.CustomData.Add(ale.jnh("", 60461), ale.jnh("", 60451));
            }

            if (!equipment.CustomData.ContainsKey(ale.jnh("", 62549)))
            {
                equipment.CustomData.Add(ale.jnh("", 62549), ale.jnh("", 59191));
            }

            if (!equipment.CustomData.ContainsKey(ale.jnh("", 60100)))
            {
                equipment.CustomData.Add(ale.jnh("", 60100), ale.jnh("", 59191));
            }

            var result = GetCreateEquipmentGeometry(equipment);
            // When nothing is built, the entity is left with no geometry and the view is not
            // refreshed.
            if (result == null)
            {
                return;
            }

            _mainVM.GetGeometryLayer().Geometry.Add(result);
            equipment.Geometry = result;
            if (equipment.CustomData.ContainsKey(ale.jnh("", 58606)) &&
                equipment.CustomData[ale.jnh("", 58606)] == ale.jnh("", 59147))
            {
                CenterRackAtTieDown(equipment);
            }

            // This runs after the optional CenterRackAtTieDown call, so it takes the entity's
            // transform as it is at that point.
            result.Transform = equipment.Transform;
            XcUtils.SetTransformRecursive(result.Geometry, equipment.Transform);
            _mainVM.Refresh();
        }
    }
}
