/*
 * Reads two lengths, SizeInX at index 0 and SizeInY at index 1. IfcLengthMeasure values are kept
 * as given and raw doubles are wrapped. GetAttributes appends both in that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPlanarExtent: IfcGeometricRepresentationItem {
						public IfcLengthMeasure SizeInX;
						public IfcLengthMeasure SizeInY;

						public IfcPlanarExtent() { }

						public override void Parse(object attribute, int atbIndex) {
							// Indexes other than 0 and 1 are ignored, and null leaves a size
							// unchanged.
							switch(atbIndex){
								case 0 : { // SizeInX
									if(attribute != null) {
										if(attribute is IfcLengthMeasure) {
											this.SizeInX = attribute as IfcLengthMeasure;
										} else {
											// The value must be a boxed double: a boxed int such
											// as 5 throws InvalidCastException, while 5.0 is
											// wrapped.
											this.SizeInX = new IfcLengthMeasure((double)attribute);
										}
									}
								} break;

								case 1 : { // SizeInY
									if(attribute != null) {
										if(attribute is IfcLengthMeasure) {
											this.SizeInY = attribute as IfcLengthMeasure;
										} else {
											this.SizeInY = new IfcLengthMeasure((double)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(SizeInX);
							attributes.Add(SizeInY);
							return attributes;
						}
					}
}
