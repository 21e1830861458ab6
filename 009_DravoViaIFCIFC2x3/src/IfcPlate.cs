/*
 * A plate adds no attributes of its own. Parse forwards indexes 0 to 7 to IfcBuildingElement.Parse
 * and ignores the rest, and GetAttributes returns the base list as it is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPlate: IfcBuildingElement {

						public IfcPlate() { }

						public override void Parse(object attribute, int atbIndex) {
							// Any index from 8 up falls through the switch and is not forwarded,
							// so the base Parse only ever sees 0 to 7 through this class.
							switch(atbIndex){
								case 0 : { // GlobalId
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // OwnerHistory
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // Name
									base.Parse(attribute, atbIndex);
								} break;

								case 3 : { // Description
									base.Parse(attribute, atbIndex);
								} break;

								case 4 : { // ObjectType
									base.Parse(attribute, atbIndex);
								} break;

								case 5 : { // ObjectPlacement
									base.Parse(attribute, atbIndex);
								} break;

								case 6 : { // Representation
									base.Parse(attribute, atbIndex);
								} break;

								case 7 : { // Tag
									base.Parse(attribute, atbIndex);
								} break;

							}
						}

						public override List<object> GetAttributes() {
							return base.GetAttributes();
						}
					}
}
