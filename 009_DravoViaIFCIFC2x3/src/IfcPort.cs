/*
 * Abstract base for ports. Parse forwards indexes 0 to 6 to IfcProduct.Parse, and GetAttributes
 * returns the base list with nothing added.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public abstract class IfcPort: IfcProduct {
						/// <summary>
						/// Parse never sets this field, and GetAttributes does not return it.
						/// </summary>
						public IfcRelConnectsPortToElement ContainedIn;
						/// <summary>
						/// ConnectedFrom and ConnectedTo start empty so that callers can append
						/// without null checks. Neither is parsed or returned by GetAttributes.
						/// </summary>
						public List<IfcRelConnectsPorts> ConnectedFrom = new List<IfcRelConnectsPorts>();
						public List<IfcRelConnectsPorts> ConnectedTo = new List<IfcRelConnectsPorts>();

						public IfcPort() { }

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

							}
						}

						public override List<object> GetAttributes() {
							return base.GetAttributes();
						}
					}
}
