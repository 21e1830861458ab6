/*
 * Adds a unit to a physical quantity: indexes 0 and 1 go to the base, and index 2 sets Unit.
 * GetAttributes returns Name, Description, Unit after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPhysicalSimpleQuantity: IfcPhysicalQuantity {
						public IfcNamedUnit Unit;

						public IfcPhysicalSimpleQuantity() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Name
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // Description
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // Unit
									if(attribute != null) {
										// Throws InvalidCastException if the value is not an
										// IfcNamedUnit.
										this.Unit = (IfcNamedUnit)attribute;
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Unit);
							return attributes;
						}
					}
}
