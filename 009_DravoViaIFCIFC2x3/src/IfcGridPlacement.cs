/*
 * Reads a grid placement from two virtual grid intersections at positions 0 and 1. It does not
 * call the base Parse, and positions above 1 match no case and are ignored. GetAttributes appends
 * the two intersections after the base values.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGridPlacement : IfcObjectPlacement {
        public IfcVirtualGridIntersection PlacementLocation;
        public IfcVirtualGridIntersection PlacementRefDirection;
        public IfcGridPlacement() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                case 0:
                    if (attribute != null) {
                        // A null attribute leaves the field as it was instead of clearing it.
                        PlacementLocation = (IfcVirtualGridIntersection)attribute;
                    }
                    break;
                case 1:
                    if (attribute != null) {
                        PlacementRefDirection = (IfcVirtualGridIntersection)attribute;
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(PlacementLocation);
            atts.Add(PlacementRefDirection);
            return atts;
        }
    }
}
