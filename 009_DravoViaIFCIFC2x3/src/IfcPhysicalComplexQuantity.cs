/*
 * Groups other physical quantities into one named quantity. Indexes 0 and 1 go to
 * IfcPhysicalQuantity.Parse for Name and Description, and 2 to 5 are read here; GetAttributes
 * appends those four after the base's two. Parsing HasQuantities also adds this object to each
 * member's PartOfComplex list, so a member can find every complex that contains it.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPhysicalComplexQuantity: IfcPhysicalQuantity {
						public List<IfcPhysicalQuantity> HasQuantities;
						public IfcLabel Discrimination;
						public IfcLabel Quality;
						public IfcLabel Usage;

						public IfcPhysicalComplexQuantity() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Name
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // Description
									base.Parse(attribute, atbIndex);
								} break;

								// Parsing index 2 a second time appends this object to each
								// member's PartOfComplex again, since nothing is removed first;
								// HasQuantities itself is replaced by a new list.
								case 2 : { // HasQuantities
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.HasQuantities = new List<IfcPhysicalQuantity>();

										foreach(IfcPhysicalQuantity cur in listOfObjects) {
											this.HasQuantities.Add(cur);

											lock (IfcDocument.ConcListLock) {
												// Null members stay in HasQuantities but are skipped
												// here, because they have no list to add to.
												if (cur != null)
												cur.PartOfComplex.Add(this);
											}
										}
									}
								} break;

								case 3 : { // Discrimination
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Discrimination = attribute as IfcLabel;
										} else {
											// A value that is not an IfcLabel must be a string, or
											// the cast throws InvalidCastException.
											this.Discrimination = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 4 : { // Quality
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Quality = attribute as IfcLabel;
										} else {
											this.Quality = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 5 : { // Usage
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Usage = attribute as IfcLabel;
										} else {
											this.Usage = new IfcLabel((string)attribute);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(HasQuantities);
							attributes.Add(Discrimination);
							attributes.Add(Quality);
							attributes.Add(Usage);
							return attributes;
						}
					}
}
