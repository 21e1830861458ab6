/*
 * Reads a pile's attributes by index. Indexes 0 to 7 are passed to IfcBuildingElement.Parse, and 8
 * and 9 are parsed here into nullable enums. GetAttributes appends both after the base's list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPile: IfcBuildingElement {
						public IfcPileTypeEnum? PredefinedType;
						public IfcPileConstructionEnum? ConstructionType;

						public IfcPile() { }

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

								case 8 : { // PredefinedType
									// Unlike the other fields, a null here clears the value, so a
									// later parse can reset PredefinedType to null.
									if(attribute == null) {
										this.PredefinedType = null;
									} else {
										// Enum.Parse matches the text case-sensitively against
										// member names and throws ArgumentException when nothing
										// matches. A numeric string such as "2" gives enum value 2
										// whether or not a member has it.
										this.PredefinedType = (IfcPileTypeEnum?)Enum.Parse(typeof(IfcPileTypeEnum), attribute.ToString());
									}
								} break;

								case 9 : { // ConstructionType
									if(attribute == null) {
										this.ConstructionType = null;
									} else {
										// Same rules as PredefinedType: null clears it, and the
										// text must name a member or be a number.
										this.ConstructionType = (IfcPileConstructionEnum?)Enum.Parse(typeof(IfcPileConstructionEnum), attribute.ToString());
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(PredefinedType);
							attributes.Add(ConstructionType);
							return attributes;
						}
					}
}
