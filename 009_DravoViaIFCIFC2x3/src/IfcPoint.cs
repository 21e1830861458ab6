/*
 * Abstract base for points that adds no attributes. Parse ignores every index and does not call
 * the base, and GetAttributes returns the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPoint: IfcGeometricRepresentationItem, IfcGeometricSetSelect, IfcPointOrVertexPoint {

						public IfcPoint() { }

						public override void Parse(object attribute, int atbIndex) {
						}

						public override List<object> GetAttributes() {
							return base.GetAttributes();
						}
					}
}
