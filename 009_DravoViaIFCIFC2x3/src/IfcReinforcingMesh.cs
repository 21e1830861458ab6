/*
 * Holds a reinforcing mesh's size, bar diameters, bar areas and bar spacings, filled by attribute
 * position. Indices 0 to 8 go to the base reinforcing element, and 9 to 16 each set one field here
 * from a measure that is kept as is or wrapped from a boxed double. GetAttributes appends the
 * eight fields after the base list in the same order, so each field's list position lines up with
 * its Parse index.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcReinforcingMesh : IfcReinforcingElement {

public IfcPositiveLengthMeasure MeshLength;
public IfcPositiveLengthMeasure MeshWidth;
public IfcPositiveLengthMeasure LongitudinalBarNominalDiameter;
public IfcPositiveLengthMeasure TransverseBarNominalDiameter;
/// <summary>
/// The two areas use IfcAreaMeasure, while the other six fields are positive lengths.
/// </summary>
public IfcAreaMeasure LongitudinalBarCrossSectionArea;
public IfcAreaMeasure TransverseBarCrossSectionArea;
public IfcPositiveLengthMeasure LongitudinalBarSpacing;
public IfcPositiveLengthMeasure TransverseBarSpacing;
public IfcReinforcingMesh() {}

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
// Null leaves MeshLength unchanged, and the same holds for all eight fields here.
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				MeshLength =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	// A raw value that is not a boxed double, for example a boxed int, makes this unboxing cast
	// throw.
	MeshLength =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 10:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				MeshWidth =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	MeshWidth =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 11:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				LongitudinalBarNominalDiameter =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	LongitudinalBarNominalDiameter =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 12:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				TransverseBarNominalDiameter =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	TransverseBarNominalDiameter =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 13:
// The areas at indices 13 and 14 follow the same null and wrapping rules as the lengths.
if (attribute != null) {
			if (attribute is  IfcAreaMeasure) {
				LongitudinalBarCrossSectionArea =  attribute as IfcAreaMeasure; 
			}
			else{
	LongitudinalBarCrossSectionArea =  new IfcAreaMeasure((double)attribute);
			}
}
		break; 

case 14:
if (attribute != null) {
			if (attribute is  IfcAreaMeasure) {
				TransverseBarCrossSectionArea =  attribute as IfcAreaMeasure; 
			}
			else{
	TransverseBarCrossSectionArea =  new IfcAreaMeasure((double)attribute);
			}
}
		break; 

case 15:
// The spacings at 15 and 16 are the last attributes; any index above 16 matches no case and is
// ignored.
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				LongitudinalBarSpacing =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	LongitudinalBarSpacing =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

case 16:
if (attribute != null) {
			if (attribute is  IfcPositiveLengthMeasure) {
				TransverseBarSpacing =  attribute as IfcPositiveLengthMeasure; 
			}
			else{
	TransverseBarSpacing =  new IfcPositiveLengthMeasure((double)attribute);
			}
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	// The base list comes first, so the mesh's own values start right after the inherited ones,
	// matching indices 9 to 16.
	List<object>s = base.GetAttributes();
			s.Add(MeshLength);
			s.Add(MeshWidth);
			s.Add(LongitudinalBarNominalDiameter);
			s.Add(TransverseBarNominalDiameter);
			s.Add(LongitudinalBarCrossSectionArea);
			s.Add(TransverseBarCrossSectionArea);
			s.Add(LongitudinalBarSpacing);
			s.Add(TransverseBarSpacing);
	return s;
  }
}
}
