/*
 * Links a control to the assigned objects and is the base for task assignments. Index 6 sets
 * RelatingControl and adds this relationship to the control's Controls list under the shared lock,
 * so the control can reach every relation that names it. GetAttributes appends the control after
 * the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRelAssignsToControl : IfcRelAssigns {

public IfcControl RelatingControl;
public IfcRelAssignsToControl() {}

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
			this.RelatingControl = (IfcControl)attribute;	
	lock (IfcDocument.ConcListLock) {
	if (attribute is IfcControl) {(attribute as IfcControl).Controls.Add(this); }
	}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(RelatingControl);
	return s;
  }
}
}
