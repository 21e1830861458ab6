/*
 * Locates a point by a curve at index 0 and a curve parameter at index 1. GetAttributes appends
 * the two in that order after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPointOnCurve: IfcPoint {
						public IfcCurve BasisCurve;
						public IfcParameterValue PointParameter;

						public IfcPointOnCurve() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // BasisCurve
									if(attribute != null) {
										// Throws InvalidCastException unless the value is an
										// IfcCurve.
										this.BasisCurve = (IfcCurve)attribute;
									}
								} break;

								case 1 : { // PointParameter
									if(attribute != null) {
										if(attribute is IfcParameterValue) {
											this.PointParameter = attribute as IfcParameterValue;
										} else {
											// The value must be a boxed double; a boxed integer
											// throws InvalidCastException instead of being
											// widened.
											this.PointParameter = new IfcParameterValue((double)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(BasisCurve);
							attributes.Add(PointParameter);
							return attributes;
						}
					}
}
