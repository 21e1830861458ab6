/*
 * Links a document to the applied values that cite it, plus a name and description, filled by
 * attribute position. Reading the value list at index 1 also records this object in each value's
 * ValuesReferenced list, so the reverse link exists as soon as parsing is done. GetAttributes
 * returns the four fields after the base list, in Parse order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcReferencesValueDocument : IfcSuper {

public IfcDocumentSelect ReferencedDocument;
public System.Collections.Generic.List<IfcAppliedValue> ReferencingValues;
public IfcLabel Name;
public IfcText Description;
public IfcReferencesValueDocument() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
	if (attribute != null){
			this.ReferencedDocument = (IfcDocumentSelect)attribute;	
	}
		break; 

case 1:
if (attribute != null){
			// The value must be a List<object> whose items are IfcAppliedValue or null. Null items
			// are kept in ReferencingValues but get no back-link.
			List<object> tmp = attribute as List<object>;
			this.ReferencingValues = new List<IfcAppliedValue>(); 
			foreach (IfcAppliedValue k in tmp) {
				ReferencingValues.Add(k);	
				// The lock serializes additions to the shared ValuesReferenced lists with other
				// code holding the same lock.
				lock (IfcDocument.ConcListLock) {
				if (k != null) { k.ValuesReferenced.Add(this); }
				}
			}	
}
		break; 

case 2:
if (attribute != null) {
			if (attribute is IfcLabel) {
				Name = attribute as IfcLabel; 
			}
			else{
	Name = new IfcLabel((string)attribute);
			}
}
		break; 

case 3:
if (attribute != null) {
			if (attribute is IfcText) {
				Description = attribute as IfcText; 
			}
			else{
	Description = new IfcText((string)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(ReferencedDocument);
			s.Add(ReferencingValues);
			s.Add(Name);
			s.Add(Description);
	return s;
  }
}
}
