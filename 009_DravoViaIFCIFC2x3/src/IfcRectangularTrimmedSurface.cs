/*
 * Holds a surface trimmed to a rectangle of parameter bounds, filled by attribute position with no
 * index passed to the base class. Indices 0 to 4 set the basis surface and the U1, V1, U2, V2
 * bounds, and indices 5 and 6 set the two sense flags. GetAttributes returns the base list
 * followed by all seven fields in that order.
 */
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRectangularTrimmedSurface : IfcBoundedSurface {

public IfcSurface BasisSurface;
public IfcParameterValue U1;
public IfcParameterValue V1;
public IfcParameterValue U2;
public IfcParameterValue V2;
public bool Usense;
public bool Vsense;
public IfcRectangularTrimmedSurface() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
if (attribute != null){
			// A value that is not an IfcSurface makes this cast throw.
			this.BasisSurface = (IfcSurface)attribute;	
}
		break; 

case 1:
if (attribute != null) {
			if (attribute is  IfcParameterValue) {
				U1 =  attribute as IfcParameterValue; 
			}
			else{
	U1 =  new IfcParameterValue((double)attribute);
			}
}
		break; 

case 2:
if (attribute != null) {
			if (attribute is  IfcParameterValue) {
				V1 =  attribute as IfcParameterValue; 
			}
			else{
	V1 =  new IfcParameterValue((double)attribute);
			}
}
		break; 

case 3:
if (attribute != null) {
			if (attribute is  IfcParameterValue) {
				U2 =  attribute as IfcParameterValue; 
			}
			else{
	U2 =  new IfcParameterValue((double)attribute);
			}
}
		break; 

case 4:
if (attribute != null) {
			if (attribute is  IfcParameterValue) {
				V2 =  attribute as IfcParameterValue; 
			}
			else{
	V2 =  new IfcParameterValue((double)attribute);
			}
}
		break; 

case 5:
if (attribute != null) {
// The flag is reset to false first, so any non-null text that matches neither j.iz string yields
// false, while null keeps the previous value.
this.Usense = false;
// The text is uppercased before comparing, so the match ignores the case of the input.
if (attribute.ToString().ToUpper()== j.iz("",0xe1ca) || attribute.ToString().ToUpper()== j.iz("",0xefc4)) {
this.Usense = true;
// Returning here ends Parse just as break would, since nothing follows the switch.
return;
}
}
		break; 

case 6:
	if (attribute != null)
	{
this.Vsense = false;

if (attribute.ToString().ToUpper()== j.iz("",0xe1ca) || attribute.ToString().ToUpper()== j.iz("",0xefc4)) {
this.Vsense = true;
}
	}
		break; 
		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(BasisSurface);
			s.Add(U1);
			s.Add(V1);
			s.Add(U2);
			s.Add(V2);
			s.Add(Usense);
			s.Add(Vsense);
	return s;
  }
}
}
