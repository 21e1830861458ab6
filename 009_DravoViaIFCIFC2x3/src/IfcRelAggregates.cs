/*
 * Adds no attributes to its decomposition base. Parse forwards indices 0 to 5 unchanged and
 * ignores any other index, and GetAttributes returns the base list as is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRelAggregates : IfcRelDecomposes {
public IfcRelAggregates() {}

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
		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
	return s;
  }
}
}
