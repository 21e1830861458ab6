/*
 * A plane adds nothing to IfcElementarySurface. Parse forwards only index 0, Position, and
 * GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPlane: IfcElementarySurface {

						public IfcPlane() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Position
									base.Parse(attribute, atbIndex);
								} break;

							}
						}

						public override List<object> GetAttributes() {
							return base.GetAttributes();
						}
					}
}
