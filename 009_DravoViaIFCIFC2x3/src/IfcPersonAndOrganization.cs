/*
 * Links one person and one organization with optional roles, parsed by index 0 to 2. Parsing the
 * person or the organization also appends this object to that side's EngagedIn or Engages list,
 * each under IfcDocument.ConcListLock, so the link can be followed from both sides.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPersonAndOrganization: IfcSuper, IfcActorSelect, IfcObjectReferenceSelect {
						public IfcPerson ThePerson;
						public IfcOrganization TheOrganization;
						public List<IfcActorRole> Roles;

						public IfcPersonAndOrganization() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // ThePerson
									if(attribute != null) {
										// Throws InvalidCastException if the attribute is not an
										// IfcPerson.
										this.ThePerson = (IfcPerson)attribute;

										// The shared lock keeps several Parse calls from adding to
										// the same person's EngagedIn list at once.
										lock (IfcDocument.ConcListLock) {
											if (attribute is IfcPerson) {
												(attribute as IfcPerson).EngagedIn.Add(this);
											}
										}
									}
								} break;

								case 1 : { // TheOrganization
									if(attribute != null) {
										this.TheOrganization = (IfcOrganization)attribute;

										lock (IfcDocument.ConcListLock) {
											if (attribute is IfcOrganization) {
												(attribute as IfcOrganization).Engages.Add(this);
											}
										}
									}
								} break;

								case 2 : { // Roles
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										this.Roles = new List<IfcActorRole>();

										// Each element must be an IfcActorRole or null; the typed
										// foreach casts and throws on anything else.
										foreach(IfcActorRole cur in listOfObjects) {
											this.Roles.Add(cur);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(ThePerson);
							attributes.Add(TheOrganization);
							attributes.Add(Roles);
							return attributes;
						}
					}
}
