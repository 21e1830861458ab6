/*
 * Reads a polyline's points at index 0 into a fresh typed list, replacing any earlier list.
 * GetAttributes appends it after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPolyline: IfcBoundedCurve {
						public List<IfcCartesianPoint> Points;

						public IfcPolyline() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Points
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.Points = new List<IfcCartesianPoint>();

										// Elements must be IfcCartesianPoint or null; any other
										// type throws InvalidCastException.
										foreach(IfcCartesianPoint cur in listOfObjects) {
											this.Points.Add(cur);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Points);
							return attributes;
						}
					}
}
