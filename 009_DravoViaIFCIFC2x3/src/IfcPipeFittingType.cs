/*
 * Reads a pipe fitting type's attributes by index. Indexes 0 to 8 go to IfcFlowFittingType.Parse,
 * and index 9 becomes the nullable PredefinedType. GetAttributes appends that value after the
 * base's list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPipeFittingType: IfcFlowFittingType {
						public IfcPipeFittingTypeEnum? PredefinedType;

						public IfcPipeFittingType() { }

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
									// Null clears PredefinedType instead of leaving it unchanged.
									if(attribute == null) {
										this.PredefinedType = null;
									} else {
										// The ToString text must equal an enum member name,
										// matched with case, or be a number; otherwise Enum.Parse
										// throws ArgumentException. A numeric text such as "3"
										// gives value 3 even if no member has it.
										this.PredefinedType = (IfcPipeFittingTypeEnum?)Enum.Parse(typeof(IfcPipeFittingTypeEnum), attribute.ToString());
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
