/*
 * Base for placements: Parse reads only the Location point at index 0, and GetAttributes appends
 * it after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPlacement: IfcGeometricRepresentationItem {
						public IfcCartesianPoint Location;

						public IfcPlacement() { }

						public override void Parse(object attribute, int atbIndex) {
							// Other indexes are ignored and are not passed to the base.
							switch(atbIndex){
								case 0 : { // Location
									if(attribute != null) {
										// Throws InvalidCastException unless the value is an
										// IfcCartesianPoint.
										this.Location = (IfcCartesianPoint)attribute;
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Location);
							return attributes;
						}
					}
}
