/*
 * Bounds a half space. Indexes 0 and 1 go to IfcHalfSpaceSolid.Parse, 2 sets Position and 3 sets
 * the boundary curve. GetAttributes appends these two after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPolygonalBoundedHalfSpace: IfcHalfSpaceSolid {
						public IfcAxis2Placement3D Position;
						public IfcBoundedCurve PolygonalBoundary;

						public IfcPolygonalBoundedHalfSpace() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // BaseSurface
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // AgreementFlag
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // Position
									if(attribute != null) {
										// These are direct casts, so a value of the wrong type
										// throws InvalidCastException; null leaves the field
										// unchanged.
										this.Position = (IfcAxis2Placement3D)attribute;
									}
								} break;

								case 3 : { // PolygonalBoundary
									if(attribute != null) {
										this.PolygonalBoundary = (IfcBoundedCurve)attribute;
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Position);
							attributes.Add(PolygonalBoundary);
							return attributes;
						}
					}
}
