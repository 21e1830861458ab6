/*
 * Reads a geometric set whose only attribute, at position 0, is a list of select values copied
 * into a typed list. GetAttributes appends that list after the base values.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcGeometricSet : IfcGeometricRepresentationItem {
        public List<IfcGeometricSetSelect> Elements;
        public IfcGeometricSet() {
        }
        public override void Parse(object attribute, int atbIndex) {
            if (atbIndex == 0) {
                if (attribute != null) {
                    // The attribute must be a List<object>. Each item is cast to
                    // IfcGeometricSetSelect, so an item of any other type throws
                    // InvalidCastException.
                    List<Object> StepElements = attribute as List<Object>;
                    Elements = new List<IfcGeometricSetSelect>();
                    foreach (var item in StepElements) {
                        Elements.Add((IfcGeometricSetSelect)item);
                    }
                }
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            atts.Add(Elements);
            return atts;
        }
    }
}
