/*
 * Adds a definition type label and a list of section reinforcement properties to a property set
 * definition, filled by attribute position. Indices 0 to 3 go to the base, 4 sets the label and 5
 * copies the list. GetAttributes appends both after the base list in that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcReinforcementDefinitionProperties : IfcPropertySetDefinition {

public IfcLabel DefinitionType;
public System.Collections.Generic.List<IfcSectionReinforcementProperties> ReinforcementSectionDefinitions;
public IfcReinforcementDefinitionProperties() {}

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
if (attribute != null) {
			if (attribute is IfcLabel) {
				DefinitionType = attribute as IfcLabel; 
			}
			else{
	DefinitionType = new IfcLabel((string)attribute);
			}
}
		break; 

case 5:
if (attribute != null){
			// Items are cast one by one while being copied into a new list, so a non-matching item
			// throws and a null item is kept as null.
			List<object> tmp = attribute as List<object>;
			this.ReinforcementSectionDefinitions = new List<IfcSectionReinforcementProperties>(); 
			foreach (IfcSectionReinforcementProperties k in tmp) {
				this.ReinforcementSectionDefinitions.Add(k);	
			}	
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(DefinitionType);
			s.Add(ReinforcementSectionDefinitions);
	return s;
  }
}
}
