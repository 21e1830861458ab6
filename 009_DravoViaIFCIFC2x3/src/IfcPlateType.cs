/*
 * Reads a plate type's attributes. Indexes 0 to 8 go to IfcBuildingElementType.Parse, and index 9
 * sets the nullable PredefinedType. GetAttributes appends that value last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPlateType: IfcBuildingElementType {
						public IfcPlateTypeEnum? PredefinedType;

						public IfcPlateType() { }

						public override void Parse(object attribute, int atbIndex) {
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

								case 4 : { // ApplicableOccurrence
									base.Parse(attribute, atbIndex);
								} break;

								case 5 : { // HasPropertySets
									base.Parse(attribute, atbIndex);
								} break;

								case 6 : { // RepresentationMaps
									base.Parse(attribute, atbIndex);
								} break;

								case 7 : { // Tag
									base.Parse(attribute, atbIndex);
								} break;

								case 8 : { // ElementType
									base.Parse(attribute, atbIndex);
								} break;

								case 9 : { // PredefinedType
									// Null resets PredefinedType to null rather than keeping an
									// earlier value.
									if(attribute == null) {
										this.PredefinedType = null;
									} else {
										// The attribute's text must name an enum member, matched
										// with case, or be numeric; otherwise Enum.Parse throws
										// ArgumentException. A numeric text such as "4" gives
										// value 4 even if no member has it.
										this.PredefinedType = (IfcPlateTypeEnum?)Enum.Parse(typeof(IfcPlateTypeEnum), attribute.ToString());
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(PredefinedType);
							return attributes;
						}
					}
}
