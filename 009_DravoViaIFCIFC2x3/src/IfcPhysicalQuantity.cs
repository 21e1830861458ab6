/*
 * Base for physical quantities: it reads Name and Description at indexes 0 and 1, wrapping plain
 * strings. It also keeps PartOfComplex, which IfcPhysicalComplexQuantity.Parse fills.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPhysicalQuantity: IfcSuper {
						public IfcLabel Name;
						public IfcText Description;
						/// <summary>
						/// Starts empty so that complexes can append without a null check;
						/// GetAttributes does not return it.
						/// </summary>
						public List<IfcPhysicalComplexQuantity> PartOfComplex = new List<IfcPhysicalComplexQuantity>();

						public IfcPhysicalQuantity() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Name
									// Null leaves Name unchanged rather than clearing it; other
									// indexes are ignored.
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Name = attribute as IfcLabel;
										} else {
											this.Name = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 1 : { // Description
									if(attribute != null) {
										if(attribute is IfcText) {
											this.Description = attribute as IfcText;
										} else {
											this.Description = new IfcText((string)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Name);
							attributes.Add(Description);
							return attributes;
						}
					}
}
