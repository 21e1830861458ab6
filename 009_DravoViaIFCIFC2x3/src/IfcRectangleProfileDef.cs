/*
 * Stores a rectangle profile's two side lengths, read by attribute position while parsing. Parse
 * hands indices 0 to 2 to the base profile and keeps 3 and 4 itself. GetAttributes returns the
 * base list with XDim and YDim appended in that same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRectangleProfileDef : IfcParameterizedProfileDef {

public IfcPositiveLengthMeasure XDim;
public IfcPositiveLengthMeasure YDim;
public IfcRectangleProfileDef() {}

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
// A null value leaves the field unchanged. An already wrapped measure is kept as is; any other
// value must be a boxed double, or the cast throws.
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				XDim =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	XDim =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 4:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				YDim =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	YDim =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(XDim);
			s.Add(YDim);
	return s;
  }
}
}
