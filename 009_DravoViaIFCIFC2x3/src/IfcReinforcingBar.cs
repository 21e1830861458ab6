/*
 * Holds a reinforcing bar's diameter, area, length, role and surface, filled by attribute
 * position. Indices 0 to 8 go to the base reinforcing element, which keeps the steel grade at 8,
 * and indices 9 to 13 are handled here. GetAttributes appends the five fields after the base list
 * in the same order, so each field's list position matches its Parse index.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcReinforcingBar : IfcReinforcingElement {

public IfcPositiveLengthMeasure NominalDiameter;
public IfcAreaMeasure CrossSectionArea;
public IfcPositiveLengthMeasure BarLength;
public IfcReinforcingBarRoleEnum? BarRole;
public IfcReinforcingBarSurfaceEnum? BarSurface;
public IfcReinforcingBar() {}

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
	base.Parse(attribute,atbIndex);
		break; 

case 9:
// Null leaves the diameter unchanged; a raw value must be a boxed double.
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				NominalDiameter =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	NominalDiameter =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 10:
if (attribute != null) {
			if (attribute is  IfcAreaMeasure) {
				CrossSectionArea =  attribute as IfcAreaMeasure; 
			}
			else{
	CrossSectionArea =  new IfcAreaMeasure((double)attribute);
			}
}
		break; 

case 11:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				BarLength =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	BarLength =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 12:
// Null clears the role. Any other value is read through ToString and must equal a member name of
// the enum exactly, or Enum.Parse throws.
if (attribute == null){
	BarRole = null;
}
else {
			this.BarRole = (IfcReinforcingBarRoleEnum) System.Enum.Parse(typeof(IfcReinforcingBarRoleEnum),attribute.ToString());
}
		break; 

case 13:
// The surface follows the same rule as the role: null clears it, and text is parsed by exact
// member name.
if (attribute == null){
	BarSurface = null;
}
else {
			this.BarSurface = (IfcReinforcingBarSurfaceEnum) System.Enum.Parse(typeof(IfcReinforcingBarSurfaceEnum),attribute.ToString());
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(NominalDiameter);
			s.Add(CrossSectionArea);
			s.Add(BarLength);
			s.Add(BarRole);
			s.Add(BarSurface);
	return s;
  }
}
}
