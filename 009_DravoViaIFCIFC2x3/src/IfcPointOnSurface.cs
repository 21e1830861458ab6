/*
 * Locates a point by a surface at index 0 and two parameters, U at 1 and V at 2. Plain doubles are
 * wrapped in IfcParameterValue, and GetAttributes appends surface, U and V in index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPointOnSurface: IfcPoint {
						public IfcSurface BasisSurface;
						public IfcParameterValue PointParameterU;
						public IfcParameterValue PointParameterV;

						public IfcPointOnSurface() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // BasisSurface
									if(attribute != null) {
										// Throws InvalidCastException unless the value is an
										// IfcSurface.
										this.BasisSurface = (IfcSurface)attribute;
									}
								} break;

								case 1 : { // PointParameterU
									if(attribute != null) {
										if(attribute is IfcParameterValue) {
											this.PointParameterU = attribute as IfcParameterValue;
										} else {
											// Only a boxed double unwraps here: a boxed int such
											// as 1 throws InvalidCastException, while 1.0 works.
											this.PointParameterU = new IfcParameterValue((double)attribute);
										}
									}
								} break;

								case 2 : { // PointParameterV
									if(attribute != null) {
										if(attribute is IfcParameterValue) {
											this.PointParameterV = attribute as IfcParameterValue;
										} else {
											// Same rule as U: an IfcParameterValue is kept, a
											// boxed double is wrapped, and null leaves V
											// unchanged.
											this.PointParameterV = new IfcParameterValue((double)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(BasisSurface);
							attributes.Add(PointParameterU);
							attributes.Add(PointParameterV);
							return attributes;
						}
					}
}
