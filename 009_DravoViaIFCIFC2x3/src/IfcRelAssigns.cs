/*
 * Holds the objects an assignment relationship points at and the kind of those objects, for the
 * concrete assignment types to extend. Parsing index 4 also adds this relationship to each
 * object's HasAssignments list, so the reverse link exists right after parsing. GetAttributes
 * appends both fields after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public abstract class IfcRelAssigns : IfcRelationship {

public System.Collections.Generic.List<IfcObjectDefinition> RelatedObjects;
public IfcObjectTypeEnum? RelatedObjectsType;
public IfcRelAssigns() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
	base.Parse(attribute,atbIndex);
		break; 
case 1:
	base.Parse(attribute,atbIndex);
		break; 
case 2:
	base.Parse(attribute,atbIndex);
		break; 
case 3:
	base.Parse(attribute,atbIndex);
		break; 

case 4:
if (attribute != null){
			List<object> tmp = attribute as List<object>;
			this.RelatedObjects = new List<IfcObjectDefinition>(); 
			// Null items are kept in RelatedObjects but get no back-link, and the lock serializes
			// additions to the shared lists.
			foreach (IfcObjectDefinition k in tmp) {
				RelatedObjects.Add(k);	
				lock (IfcDocument.ConcListLock) {
				if (k != null) { k.HasAssignments.Add(this); }
				}
			}	
}
		break; 

case 5:
// Null clears the type; any other text must match a member name exactly.
if (attribute == null){
	RelatedObjectsType = null;
}
else {
			this.RelatedObjectsType = (IfcObjectTypeEnum) System.Enum.Parse(typeof(IfcObjectTypeEnum),attribute.ToString());
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(RelatedObjects);
			s.Add(RelatedObjectsType);
	return s;
  }
}
}
