/*
 * Reads one grid axis from its own three attributes at positions 0 to 2 and passes none of them to
 * the base. IfcGrid.Parse fills PartOfU, PartOfV and PartOfW when a grid lists this axis.
 * GetAttributes outputs only the three parsed values after the base list.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGridAxis : IfcSuper {
        public IfcLabel AxisTag;
        public IfcCurve AxisCurve;
        public IfcBoolean SameSense;
        public List<IfcGrid> PartOfW = new List<IfcGrid>();
        public List<IfcGrid> PartOfV = new List<IfcGrid>();
        public List<IfcGrid> PartOfU = new List<IfcGrid>();
        /// <summary>
        /// Not written by this class and not included in GetAttributes.
        /// </summary>
        public List<IfcVirtualGridIntersection> HasIntersections = new List<IfcVirtualGridIntersection>();
        public IfcGridAxis() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
                case 0:
                    if (attribute != null) {
                        if (attribute is IfcLabel) {
                            AxisTag = attribute as IfcLabel;
                        }
                        else {
                            // A plain string is wrapped in a new IfcLabel, and a ready IfcLabel is
                            // kept as it is.
                            AxisTag = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 1:
                    if (attribute != null) {
                        AxisCurve = (IfcCurve)attribute;
                    }
                    break;
                case 2:
                    if (attribute != null) {
                        if (attribute is IfcBoolean) {
                            SameSense = attribute as IfcBoolean;
                        }
                        else {
                            // Otherwise the attribute must be a boxed bool, which is wrapped in a
                            // new IfcBoolean.
                            SameSense = new IfcBoolean((bool)attribute);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(AxisTag);
            atts.Add(AxisCurve);
            atts.Add(SameSense);
            return atts;
        }
    }
}
