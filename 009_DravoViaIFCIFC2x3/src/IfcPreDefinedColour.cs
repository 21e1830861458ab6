/*
 * Abstract colour known by a predefined name. Parse forwards only index 0 to
 * IfcPreDefinedItem.Parse, and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPreDefinedColour: IfcPreDefinedItem, IfcColour, IfcFillStyleSelect, IfcSymbolStyleSelect {

						public IfcPreDefinedColour() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Name
									base.Parse(attribute, atbIndex);
								} break;

							}
						}

						public override List<object> GetAttributes() {
							return base.GetAttributes();
						}
					}
}
