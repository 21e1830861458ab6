/*
 * Holds the section constants of a structural profile as typed measure values. Parse is called
 * once per attribute position: indices 0 to 6 go to IfcGeneralProfileProperties, and 7 to 22 each
 * fill one field declared below. Each of those cases accepts either a ready measure object or a
 * boxed double, which it wraps. GetAttributes returns the inherited values and then the sixteen
 * fields in the same position order, so reading and writing stay aligned.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralProfileProperties : IfcGeneralProfileProperties
	{
		public IfcStructuralProfileProperties() :base() { }
		
		/// <summary>
		/// Sixteen fields, filled by Parse indices 7 to 22 in declaration order. Each stays null
		/// until a non-null attribute arrives for its position.
		/// </summary>
		public IfcMomentOfInertiaMeasure TorsionalConstantX;
		public IfcMomentOfInertiaMeasure MomentOfInertiaYZ;
		public IfcMomentOfInertiaMeasure MomentOfInertiaY;
		public IfcMomentOfInertiaMeasure MomentOfInertiaZ;
		public IfcWarpingConstantMeasure WarpingConstant;
		public IfcLengthMeasure ShearCentreZ;
		public IfcLengthMeasure ShearCentreY;
		public IfcAreaMeasure ShearDeformationAreaZ;
		public IfcAreaMeasure ShearDeformationAreaY;
		public IfcSectionModulusMeasure MaximumSectionModulusY;
		public IfcSectionModulusMeasure MinimumSectionModulusY;
		public IfcSectionModulusMeasure MaximumSectionModulusZ;
		public IfcSectionModulusMeasure MinimumSectionModulusZ;
		public IfcSectionModulusMeasure TorsionalSectionModulus;
		public IfcLengthMeasure CentreOfGravityInX;
		public IfcLengthMeasure CentreOfGravityInY;
		/// <summary>
		/// A null attribute never clears a field; it keeps its earlier value. Indices above 22 are
		/// ignored.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch ( atbIndex ) {
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					base.Parse(attribute, atbIndex);
					break;
				case 2:
					base.Parse(attribute, atbIndex);
					break;
				case 3:
					base.Parse(attribute, atbIndex);
					break;
				case 4:
					base.Parse(attribute, atbIndex);
					break;
				case 5:
					base.Parse(attribute, atbIndex);
					break;
				case 6:
					base.Parse(attribute, atbIndex);
					break;
				case 7:
					// For example, a boxed double 12.5 becomes new
					// IfcMomentOfInertiaMeasure(12.5). An attribute already of that type is stored
					// as the same reference. A boxed int or a string fails the unboxing cast with
					// InvalidCastException.
					if ( attribute != null ) { if(attribute is IfcMomentOfInertiaMeasure) { this.TorsionalConstantX = attribute as IfcMomentOfInertiaMeasure;}  else { this.TorsionalConstantX = new IfcMomentOfInertiaMeasure((double)attribute);} }
					break;
				case 8:
					if ( attribute != null ) { if(attribute is IfcMomentOfInertiaMeasure) { this.MomentOfInertiaYZ = attribute as IfcMomentOfInertiaMeasure;}  else { this.MomentOfInertiaYZ = new IfcMomentOfInertiaMeasure((double)attribute);} }
					break;
				case 9:
					if ( attribute != null ) { if(attribute is IfcMomentOfInertiaMeasure) { this.MomentOfInertiaY = attribute as IfcMomentOfInertiaMeasure;}  else { this.MomentOfInertiaY = new IfcMomentOfInertiaMeasure((double)attribute);} }
					break;
				case 10:
					if ( attribute != null ) { if(attribute is IfcMomentOfInertiaMeasure) { this.MomentOfInertiaZ = attribute as IfcMomentOfInertiaMeasure;}  else { this.MomentOfInertiaZ = new IfcMomentOfInertiaMeasure((double)attribute);} }
					break;
				case 11:
					// Same pattern with IfcWarpingConstantMeasure: the value must be that type or
					// exactly a boxed double.
					if ( attribute != null ) { if(attribute is IfcWarpingConstantMeasure) { this.WarpingConstant = attribute as IfcWarpingConstantMeasure;}  else { this.WarpingConstant = new IfcWarpingConstantMeasure((double)attribute);} }
					break;
				case 12:
					// Z is read before Y here at 12 and 13, and again at 14 and 15. GetAttributes
					// appends them in the same Z-then-Y order, so swapping either side alone would
					// put the values in the wrong places.
					if ( attribute != null ) { if(attribute is IfcLengthMeasure) { this.ShearCentreZ = attribute as IfcLengthMeasure;}  else { this.ShearCentreZ = new IfcLengthMeasure((double)attribute);} }
					break;
				case 13:
					if ( attribute != null ) { if(attribute is IfcLengthMeasure) { this.ShearCentreY = attribute as IfcLengthMeasure;}  else { this.ShearCentreY = new IfcLengthMeasure((double)attribute);} }
					break;
				case 14:
					if ( attribute != null ) { if(attribute is IfcAreaMeasure) { this.ShearDeformationAreaZ = attribute as IfcAreaMeasure;}  else { this.ShearDeformationAreaZ = new IfcAreaMeasure((double)attribute);} }
					break;
				case 15:
					if ( attribute != null ) { if(attribute is IfcAreaMeasure) { this.ShearDeformationAreaY = attribute as IfcAreaMeasure;}  else { this.ShearDeformationAreaY = new IfcAreaMeasure((double)attribute);} }
					break;
				case 16:
					// Indices 16 to 19 alternate maximum and minimum section modulus, first for Y
					// and then for Z. Index 20, the torsional modulus, uses the same measure type.
					if ( attribute != null ) { if(attribute is IfcSectionModulusMeasure) { this.MaximumSectionModulusY = attribute as IfcSectionModulusMeasure;}  else { this.MaximumSectionModulusY = new IfcSectionModulusMeasure((double)attribute);} }
					break;
				case 17:
					if ( attribute != null ) { if(attribute is IfcSectionModulusMeasure) { this.MinimumSectionModulusY = attribute as IfcSectionModulusMeasure;}  else { this.MinimumSectionModulusY = new IfcSectionModulusMeasure((double)attribute);} }
					break;
				case 18:
					if ( attribute != null ) { if(attribute is IfcSectionModulusMeasure) { this.MaximumSectionModulusZ = attribute as IfcSectionModulusMeasure;}  else { this.MaximumSectionModulusZ = new IfcSectionModulusMeasure((double)attribute);} }
					break;
				case 19:
					if ( attribute != null ) { if(attribute is IfcSectionModulusMeasure) { this.MinimumSectionModulusZ = attribute as IfcSectionModulusMeasure;}  else { this.MinimumSectionModulusZ = new IfcSectionModulusMeasure((double)attribute);} }
					break;
				case 20:
					if ( attribute != null ) { if(attribute is IfcSectionModulusMeasure) { this.TorsionalSectionModulus = attribute as IfcSectionModulusMeasure;}  else { this.TorsionalSectionModulus = new IfcSectionModulusMeasure((double)attribute);} }
					break;
				case 21:
					// Indices 21 and 22 are the last positions this class reads.
					// IfcStructuralSteelProfileProperties continues from 23.
					if ( attribute != null ) { if(attribute is IfcLengthMeasure) { this.CentreOfGravityInX = attribute as IfcLengthMeasure;}  else { this.CentreOfGravityInX = new IfcLengthMeasure((double)attribute);} }
					break;
				case 22:
					if ( attribute != null ) { if(attribute is IfcLengthMeasure) { this.CentreOfGravityInY = attribute as IfcLengthMeasure;}  else { this.CentreOfGravityInY = new IfcLengthMeasure((double)attribute);} }
					break;
			
			}
			
		}
		/// <summary>
		/// Unset fields are appended as null rather than skipped, so the list always grows by
		/// sixteen entries whatever was parsed.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(TorsionalConstantX);
			baseAttributes.Add(MomentOfInertiaYZ);
			baseAttributes.Add(MomentOfInertiaY);
			baseAttributes.Add(MomentOfInertiaZ);
			baseAttributes.Add(WarpingConstant);
			baseAttributes.Add(ShearCentreZ);
			baseAttributes.Add(ShearCentreY);
			baseAttributes.Add(ShearDeformationAreaZ);
			baseAttributes.Add(ShearDeformationAreaY);
			baseAttributes.Add(MaximumSectionModulusY);
			baseAttributes.Add(MinimumSectionModulusY);
			baseAttributes.Add(MaximumSectionModulusZ);
			baseAttributes.Add(MinimumSectionModulusZ);
			baseAttributes.Add(TorsionalSectionModulus);
			baseAttributes.Add(CentreOfGravityInX);
			baseAttributes.Add(CentreOfGravityInY);
			return baseAttributes;
		}
	}
}
