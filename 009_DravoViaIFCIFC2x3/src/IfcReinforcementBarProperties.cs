/*
 * Holds reinforcement bar properties read by attribute position; every index is handled here and
 * none is passed to the base class. Measures and the label are wrapped from raw values when they
 * are not already wrapped, and the surface enum is parsed from text. GetAttributes returns the six
 * fields after the base list, in Parse order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcReinforcementBarProperties : IfcSuper {

public IfcAreaMeasure TotalCrossSectionArea;
public IfcLabel SteelGrade;
public IfcReinforcingBarSurfaceEnum? BarSurface;
public IfcLengthMeasure EffectiveDepth;
public IfcPositiveLengthMeasure NominalBarDiameter;
public IfcCountMeasure BarCount;
public IfcReinforcementBarProperties() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
// Null leaves the area unchanged; a raw number must be a boxed double.
if (attribute != null) {
			if (attribute is  IfcAreaMeasure) {
				TotalCrossSectionArea =  attribute as IfcAreaMeasure; 
			}
			else{
	TotalCrossSectionArea =  new IfcAreaMeasure((double)attribute);
			}
}
		break; 

case 1:
// A raw value must be a string to be wrapped as a label.
if (attribute != null) {
			if (attribute is IfcLabel) {
				SteelGrade = attribute as IfcLabel; 
			}
			else{
	SteelGrade = new IfcLabel((string)attribute);
			}
}
		break; 

case 2:
// Unlike the measure fields, null clears BarSurface rather than keeping an older value.
if (attribute == null){
	BarSurface = null;
}
else {
			// Enum.Parse needs the text to match a member name exactly, including case, and throws
			// otherwise.
			this.BarSurface = (IfcReinforcingBarSurfaceEnum) System.Enum.Parse(typeof(IfcReinforcingBarSurfaceEnum),attribute.ToString());
}
		break; 

case 3:
if (attribute != null) {
			if (attribute is  IfcLengthMeasure) {
				EffectiveDepth =  attribute as IfcLengthMeasure; 
			}
			else{
	EffectiveDepth =  new IfcLengthMeasure((double)attribute);
			}
}
		break; 

case 4:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				NominalBarDiameter =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	NominalBarDiameter =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 5:
if (attribute != null) {
			if (attribute is  IfcCountMeasure) {
				BarCount =  attribute as IfcCountMeasure; 
			}
			else{
	// BarCount is wrapped from a boxed double, like the other measures.
	BarCount =  new IfcCountMeasure((double)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(TotalCrossSectionArea);
			s.Add(SteelGrade);
			s.Add(BarSurface);
			s.Add(EffectiveDepth);
			s.Add(NominalBarDiameter);
			s.Add(BarCount);
	return s;
  }
}
}
