/*
 * Holds one person record whose eight attributes arrive one at a time through Parse, keyed by
 * index 0 to 7, and are handed back in the same order by GetAttributes. Plain string values are
 * wrapped into IfcIdentifier or IfcLabel, and lists are copied into fresh typed lists. Parsing the
 * addresses also adds this person to each address's OfPerson list. EngagedIn is never filled here;
 * IfcPersonAndOrganization.Parse appends to it under the same document lock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPerson: IfcSuper, IfcActorSelect, IfcObjectReferenceSelect {
						public IfcIdentifier Id;
						public IfcLabel FamilyName;
						public IfcLabel GivenName;
						public List<IfcLabel> MiddleNames;
						public List<IfcLabel> PrefixTitles;
						public List<IfcLabel> SuffixTitles;
						public List<IfcActorRole> Roles;
						public List<IfcAddress> Addresses;
						/// <summary>
						/// Created empty at construction so that IfcPersonAndOrganization.Parse can
						/// append to it without a null check; GetAttributes does not return it.
						/// </summary>
						public List<IfcPersonAndOrganization> EngagedIn = new List<IfcPersonAndOrganization>();

						public IfcPerson() { }

						/// <summary>
						/// A null attribute leaves the field as it was, so a missing value never
						/// clears an earlier one; an index outside 0 to 7 is ignored.
						/// </summary>
						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // Id
									if(attribute != null) {
										if(attribute is IfcIdentifier) {
											this.Id = attribute as IfcIdentifier;
										} else {
											// A value that is not already an IfcIdentifier must be
											// a string, or the cast throws InvalidCastException.
											this.Id = new IfcIdentifier((string)attribute);
										}
									}
								} break;

								case 1 : { // FamilyName
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.FamilyName = attribute as IfcLabel;
										} else {
											this.FamilyName = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 2 : { // GivenName
									if(attribute != null) {
										if(attribute is IfcLabel) {
											this.GivenName = attribute as IfcLabel;
										} else {
											this.GivenName = new IfcLabel((string)attribute);
										}
									}
								} break;

								case 3 : { // MiddleNames
									if(attribute != null) {
										// The attribute must be a List<object>; with any other
										// type the as yields null and the foreach throws.
										List<object> listOfObjects = attribute as List<object>;

										this.MiddleNames = new List<IfcLabel>();

										// Elements must be raw strings: each is cast to string and
										// then converted to IfcLabel. An empty input list gives an
										// empty MiddleNames, not null.
										foreach(string cur in listOfObjects) {
											this.MiddleNames.Add((IfcLabel)cur);
										}
									}
								} break;

								case 4 : { // PrefixTitles
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.PrefixTitles = new List<IfcLabel>();

										foreach(string cur in listOfObjects) {
											this.PrefixTitles.Add((IfcLabel)cur);
										}
									}
								} break;

								case 5 : { // SuffixTitles
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.SuffixTitles = new List<IfcLabel>();

										foreach(string cur in listOfObjects) {
											this.SuffixTitles.Add((IfcLabel)cur);
										}
									}
								} break;

								case 6 : { // Roles
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.Roles = new List<IfcActorRole>();

										foreach(IfcActorRole cur in listOfObjects) {
											this.Roles.Add(cur);
										}
									}
								} break;

								case 7 : { // Addresses
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.Addresses = new List<IfcAddress>();

										// Null entries are kept in Addresses but get no back-link,
										// since a null address has no OfPerson list to add to.
										foreach(IfcAddress cur in listOfObjects) {
											this.Addresses.Add(cur);

											// The shared lock serializes appends to the address's
											// OfPerson list, which other objects' Parse calls may
											// also append to.
											lock (IfcDocument.ConcListLock) {
												if (cur != null)
												cur.OfPerson.Add(this);
											}
										}
									}
								} break;

							}
						}

						/// <summary>
						/// Appends the eight own attributes after the base list, in Parse index
						/// order, with null for any that were never parsed.
						/// </summary>
						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Id);
							attributes.Add(FamilyName);
							attributes.Add(GivenName);
							attributes.Add(MiddleNames);
							attributes.Add(PrefixTitles);
							attributes.Add(SuffixTitles);
							attributes.Add(Roles);
							attributes.Add(Addresses);
							return attributes;
						}
					}
}
