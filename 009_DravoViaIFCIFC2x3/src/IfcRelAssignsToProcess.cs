/*
 * Links a process to the assigned objects, with an optional quantity. Index 6 sets the process and
 * adds this relationship to its OperatesOn list under the shared lock, and index 7 sets the
 * quantity without a back-link. GetAttributes appends both after the base list in that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRelAssignsToProcess : IfcRelAssigns {

public IfcProcess RelatingProcess;
public IfcMeasureWithUnit QuantityInProcess;
public IfcRelAssignsToProcess() {}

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
			// A value that is not an IfcProcess makes this cast throw before any back-link is
			// added.
			this.RelatingProcess = (IfcProcess)attribute;	
	lock (IfcDocument.ConcListLock) {
	if (attribute is IfcProcess) {(attribute as IfcProcess).OperatesOn.Add(this); }
	}
}
		break; 

case 7:
if (attribute != null){
			this.QuantityInProcess = (IfcMeasureWithUnit)attribute;	
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(RelatingProcess);
			s.Add(QuantityInProcess);
	return s;
  }
}
}
