/*
 * Steel profile properties built on the general structural profile. Indices 0 to 22 are handled by
 * IfcStructuralProfileProperties, and 23 to 26 fill two shear areas and two plastic shape factors
 * here. GetAttributes appends these four after the inherited values, in the same order.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralSteelProfileProperties : IfcStructuralProfileProperties
	{
		public IfcStructuralSteelProfileProperties() :base() { }
		
		/// <summary>
		/// Filled by Parse indices 23 to 26 in declaration order.
		/// </summary>
		public IfcAreaMeasure ShearAreaZ;
		public IfcAreaMeasure ShearAreaY;
		public IfcPositiveRatioMeasure PlasticShapeFactorY;
		public IfcPositiveRatioMeasure PlasticShapeFactorZ;
		/// <summary>
		/// Indices 0 to 22 all go to IfcStructuralProfileProperties, which stores 7 to 22 itself
		/// and passes lower ones further up.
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
					base.Parse(attribute, atbIndex);
					break;
				case 8:
					base.Parse(attribute, atbIndex);
					break;
				case 9:
					base.Parse(attribute, atbIndex);
					break;
				case 10:
					base.Parse(attribute, atbIndex);
					break;
				case 11:
					base.Parse(attribute, atbIndex);
					break;
				case 12:
					base.Parse(attribute, atbIndex);
					break;
				case 13:
					base.Parse(attribute, atbIndex);
					break;
				case 14:
					base.Parse(attribute, atbIndex);
					break;
				case 15:
					base.Parse(attribute, atbIndex);
					break;
				case 16:
					base.Parse(attribute, atbIndex);
					break;
				case 17:
					base.Parse(attribute, atbIndex);
					break;
				case 18:
					base.Parse(attribute, atbIndex);
					break;
				case 19:
					base.Parse(attribute, atbIndex);
					break;
				case 20:
					base.Parse(attribute, atbIndex);
					break;
				case 21:
					base.Parse(attribute, atbIndex);
					break;
				case 22:
					base.Parse(attribute, atbIndex);
					break;
				case 23:
					// Takes an IfcAreaMeasure as it is, or wraps a boxed double. For example, a
					// boxed 0.004 becomes new IfcAreaMeasure(0.004). Any other boxed type throws
					// on the cast.
					if ( attribute != null ) { if(attribute is IfcAreaMeasure) { this.ShearAreaZ = attribute as IfcAreaMeasure;}  else { this.ShearAreaZ = new IfcAreaMeasure((double)attribute);} }
					break;
				case 24:
					if ( attribute != null ) { if(attribute is IfcAreaMeasure) { this.ShearAreaY = attribute as IfcAreaMeasure;}  else { this.ShearAreaY = new IfcAreaMeasure((double)attribute);} }
					break;
				case 25:
					// The plastic shape factors use the same pattern with IfcPositiveRatioMeasure.
					if ( attribute != null ) { if(attribute is IfcPositiveRatioMeasure) { this.PlasticShapeFactorY = attribute as IfcPositiveRatioMeasure;}  else { this.PlasticShapeFactorY = new IfcPositiveRatioMeasure((double)attribute);} }
					break;
				case 26:
					if ( attribute != null ) { if(attribute is IfcPositiveRatioMeasure) { this.PlasticShapeFactorZ = attribute as IfcPositiveRatioMeasure;}  else { this.PlasticShapeFactorZ = new IfcPositiveRatioMeasure((double)attribute);} }
					break;
			
			}
			
		}
		/// <summary>
		/// The order Z, Y, Y factor, Z factor matches indices 23 to 26. Unset fields are appended
		/// as null.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(ShearAreaZ);
			baseAttributes.Add(ShearAreaY);
			baseAttributes.Add(PlasticShapeFactorY);
			baseAttributes.Add(PlasticShapeFactorZ);
			return baseAttributes;
		}
	}
}
