/*
 * Adds a placement to a planar extent. Indexes 0 and 1 go to IfcPlanarExtent.Parse for the sizes,
 * and index 2 sets Placement. GetAttributes returns the sizes, then Placement.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPlanarBox: IfcPlanarExtent {
						public IfcAxis2Placement Placement;

						public IfcPlanarBox() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // SizeInX
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // SizeInY
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // Placement
									if(attribute != null) {
										// Throws InvalidCastException if the value does not
										// implement IfcAxis2Placement.
										this.Placement = (IfcAxis2Placement)attribute;
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Placement);
							return attributes;
						}
					}
}
