/*
 * Reads a loop's corner points at index 0 into a fresh list, replacing any earlier one.
 * GetAttributes returns that list after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPolyLoop: IfcLoop {
						public List<IfcCartesianPoint> Polygon;

						public IfcPolyLoop() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Polygon
									if(attribute != null) {
										// The attribute must be a List<object>. Each element is
										// cast to IfcCartesianPoint; nulls pass through and other
										// types throw InvalidCastException.
										List<object> listOfObjects = attribute as List<object>;

										this.Polygon = new List<IfcCartesianPoint>();

										foreach(IfcCartesianPoint cur in listOfObjects) {
											this.Polygon.Add(cur);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Polygon);
							return attributes;
						}
					}
}
