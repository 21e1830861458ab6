/*
 * Reads a grid as a product: positions 0 to 6 go to IfcProduct.Parse, and positions 7, 8 and 9
 * hold the U, V and W axis lists. As each list is copied, every axis gets this grid added to its
 * PartOfU, PartOfV or PartOfW list, which is how IfcGridAxis knows which grids use it.
 * GetAttributes returns the base values and then the three axis lists.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGrid : IfcProduct {
        public List<IfcGridAxis> UAxes;
        public List<IfcGridAxis> VAxes;
        public List<IfcGridAxis> WAxes;
        /// <summary>
        /// Nothing in this class adds to this list, and GetAttributes does not output it.
        /// </summary>
        public List<IfcRelContainedInSpatialStructure> ContainedInStructure = new List<IfcRelContainedInSpatialStructure>();
        public IfcGrid() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    if (attribute != null) {
                        // Each call builds a new UAxes list that replaces any earlier one. The
                        // back-references on the axes are only ever appended and never cleared.
                        List<Object> StepUAxes = attribute as List<Object>;
                        UAxes = new List<IfcGridAxis>();
                        foreach (var item in StepUAxes) {
                            UAxes.Add((IfcGridAxis)item);
                            // The document-wide lock is taken once per axis. It guards that axis's
                            // PartOfU list, which other grids that share the axis may also append
                            // to.
                            lock (IfcDocument.ConcListLock) {
                                var xbimGridAxis = item as IfcGridAxis;
                                if (xbimGridAxis != null) (xbimGridAxis).PartOfU.Add(this);
                            }
                        }
                    }
                    break;
                case 8:
                    if (attribute != null) {
                        // Same steps as for UAxes, writing to VAxes and to each axis's PartOfV.
                        List<Object> StepVAxes = attribute as List<Object>;
                        VAxes = new List<IfcGridAxis>();
                        foreach (var item in StepVAxes) {
                            VAxes.Add((IfcGridAxis)item);
                            lock (IfcDocument.ConcListLock) {
                                var xbimGridAxis = item as IfcGridAxis;
                                if (xbimGridAxis != null) (xbimGridAxis).PartOfV.Add(this);
                            }
                        }
                    }
                    break;
                case 9:
                    if (attribute != null) {
                        // Same steps for WAxes and PartOfW. If this attribute is omitted, WAxes
                        // stays null on a new grid and GetAttributes then adds null.
                        List<Object> StepWAxes = attribute as List<Object>;
                        WAxes = new List<IfcGridAxis>();
                        foreach (var item in StepWAxes) {
                            WAxes.Add((IfcGridAxis)item);
                            lock (IfcDocument.ConcListLock) {
                                var xbimGridAxis = item as IfcGridAxis;
                                if (xbimGridAxis != null) (xbimGridAxis).PartOfW.Add(this);
                            }
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(UAxes);
            atts.Add(VAxes);
            atts.Add(WAxes);
            return atts;
        }
    }
}
