/*
 * Adds no attributes of its own: Parse ignores every position and does not call the base, and
 * GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public abstract class IfcGeometricRepresentationItem : IfcRepresentationItem {
        public IfcGeometricRepresentationItem() {
        }
        public override void Parse(object attribute, int atbIndex) {
        }
        public override List<object> GetAttributes() {
            return base.GetAttributes();
        }
    }
}
