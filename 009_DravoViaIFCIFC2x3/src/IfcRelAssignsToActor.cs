/*
 * Links an actor, and optionally a role, to the objects of an assignment. Index 6 sets the actor
 * and adds this relationship to its IsActingUpon list under the shared lock, and index 7 sets the
 * role. GetAttributes appends both after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRelAssignsToActor : IfcRelAssigns {

public IfcActor RelatingActor;
public IfcActorRole ActingRole;
public IfcRelAssignsToActor() {}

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
	base.Parse(attribute,atbIndex);
		break; 
case 5:
	base.Parse(attribute,atbIndex);
		break; 

case 6:
if (attribute != null){
			this.RelatingActor = (IfcActor)attribute;	
	lock (IfcDocument.ConcListLock) {
	if (attribute is IfcActor) {(attribute as IfcActor).IsActingUpon.Add(this); }
	}
}
		break; 

case 7:
if (attribute != null){
			// The role gets no back-link, and a value of another type makes the cast throw.
			this.ActingRole = (IfcActorRole)attribute;	
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(RelatingActor);
			s.Add(ActingRole);
	return s;
  }
}
}
