/*
 * Dimension symbol known only by name. Index 0 is forwarded to IfcPreDefinedSymbol.Parse, other
 * indexes are ignored, and GetAttributes adds nothing.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPreDefinedDimensionSymbol: IfcPreDefinedSymbol {

						public IfcPreDefinedDimensionSymbol() { }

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
