/*
 * Holds the base lengths and height of a pyramid primitive, filled by attribute position. Only
 * index 0 goes to the base class; indices 1 to 3 set XLength, YLength and Height. GetAttributes
 * appends them after the base list in the same order, so a list position maps back to its Parse
 * index.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRectangularPyramid : IfcCsgPrimitive3D {

public IfcPositiveLengthMeasure XLength;
public IfcPositiveLengthMeasure YLength;
public IfcPositiveLengthMeasure Height;
public IfcRectangularPyramid() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
	base.Parse(attribute,atbIndex);
		break; 
case 1:
// As with the other two lengths, null keeps the previous value and a raw number is wrapped from a
// boxed double.
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				XLength =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	XLength =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 2:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				YLength =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	YLength =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 3:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				Height =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	Height =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(XLength);
			s.Add(YLength);
			s.Add(Height);
	return s;
  }
}
}
