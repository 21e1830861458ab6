/*
 * Base for predefined items: it reads Name at index 0, keeping an IfcLabel or wrapping a string.
 * GetAttributes appends Name after the base's list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPreDefinedItem: IfcSuper {
						public IfcLabel Name;

						public IfcPreDefinedItem() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Name
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Name = attribute as IfcLabel;
										} else {
											// A value that is not a string throws
											// InvalidCastException; null leaves Name unchanged.
											this.Name = new IfcLabel((string)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Name);
							return attributes;
						}
					}
}
