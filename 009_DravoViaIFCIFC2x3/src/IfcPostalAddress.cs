/*
 * Reads a postal address. Indexes 0 to 2 go to IfcAddress.Parse, and 3 to 9 are the address's own
 * labels and address lines; GetAttributes appends those seven after the base's list in index
 * order. A single label keeps an IfcLabel as is or wraps a string, and a null value leaves the
 * field unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPostalAddress: IfcAddress {
						public IfcLabel InternalLocation;
						public List<IfcLabel> AddressLines;
						public IfcLabel PostalBox;
						public IfcLabel Town;
						public IfcLabel Region;
						public IfcLabel PostalCode;
						public IfcLabel Country;

						public IfcPostalAddress() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Purpose
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // Description
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // UserDefinedPurpose
									base.Parse(attribute, atbIndex);
								} break;

								case 3 : { // InternalLocation
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.InternalLocation = attribute as IfcLabel;
										} else {
											// A value that is neither an IfcLabel nor a string
											// throws InvalidCastException.
											this.InternalLocation = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 4 : { // AddressLines
									if(attribute != null) {
										// The attribute must be a List<object> whose elements are
										// strings. Each element goes through the
										// string-to-IfcLabel conversion, and a new list replaces
										// any earlier one.
										List<object> listOfObjects = attribute as List<object>;

										this.AddressLines = new List<IfcLabel>();

										// A list element already typed as IfcLabel fails the
										// string cast and throws InvalidCastException.
										foreach(string cur in listOfObjects) {
											this.AddressLines.Add((IfcLabel)cur);
										}
									}
								} break;

								case 5 : { // PostalBox
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.PostalBox = attribute as IfcLabel;
										} else {
											this.PostalBox = new IfcLabel((string)attribute);
										}
									}
								} break;

								// Town, Region, PostalCode and Country follow the same rule as
								// InternalLocation.
								case 6 : { // Town
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Town = attribute as IfcLabel;
										} else {
											this.Town = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 7 : { // Region
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Region = attribute as IfcLabel;
										} else {
											this.Region = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 8 : { // PostalCode
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.PostalCode = attribute as IfcLabel;
										} else {
											this.PostalCode = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 9 : { // Country
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.Country = attribute as IfcLabel;
										} else {
											this.Country = new IfcLabel((string)attribute);
										}
									}
								} break;

							}
						}

						/// <summary>
						/// Returns the base attributes, then InternalLocation, AddressLines,
						/// PostalBox, Town, Region, PostalCode and Country, with null for any that
						/// were not parsed.
						/// </summary>
						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(InternalLocation);
							attributes.Add(AddressLines);
							attributes.Add(PostalBox);
							attributes.Add(Town);
							attributes.Add(Region);
							attributes.Add(PostalCode);
							attributes.Add(Country);
							return attributes;
						}
					}
}
