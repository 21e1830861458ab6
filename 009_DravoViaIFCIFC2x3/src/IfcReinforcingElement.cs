/*
 * Adds a steel grade label to a building element component and is the shared base for reinforcing
 * bars and meshes, which forward indices up to 8 here. Indices 0 to 7 go further up to its own
 * base and 8 sets SteelGrade. GetAttributes appends SteelGrade after the base list.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public abstract class IfcReinforcingElement : IfcBuildingElementComponent {

public IfcLabel SteelGrade;
public IfcReinforcingElement() {}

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
	base.Parse(attribute,atbIndex);
		break; 
case 7:
	base.Parse(attribute,atbIndex);
		break; 

case 8:
if (attribute != null) {
			if (attribute is IfcLabel) {
				SteelGrade = attribute as IfcLabel; 
			}
			else{
	// A raw value must be a string; null keeps the previous grade.
	SteelGrade = new IfcLabel((string)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(SteelGrade);
	return s;
  }
}
}
