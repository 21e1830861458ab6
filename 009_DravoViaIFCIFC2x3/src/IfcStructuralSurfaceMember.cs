/*
 * Planar structural member. Indices 0 to 6 go to IfcStructuralMember, index 7 sets an optional
 * predefined type and index 8 sets the thickness. GetAttributes appends both after the inherited
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralSurfaceMember : IfcStructuralMember
	{
		public IfcStructuralSurfaceMember() :base() { }
		
		public IfcStructuralSurfaceTypeEnum? PredefinedType;
		public IfcPositiveLengthMeasure Thickness;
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
					// Null resets the type to null. Otherwise the attribute's string form must
					// exactly match an enum member name, or Enum.Parse throws ArgumentException.
					if ( attribute == null ) { this.PredefinedType = null; } else { this.PredefinedType = (IfcStructuralSurfaceTypeEnum)Enum.Parse(typeof(IfcStructuralSurfaceTypeEnum), attribute.ToString());}
					break;
				case 8:
					// Stores an IfcPositiveLengthMeasure as it is, or wraps a boxed double. For
					// example, 0.2 becomes new IfcPositiveLengthMeasure(0.2).
					if ( attribute != null ) { if(attribute is IfcPositiveLengthMeasure) { this.Thickness = attribute as IfcPositiveLengthMeasure;}  else { this.Thickness = new IfcPositiveLengthMeasure((double)attribute);} }
					break;
			
			}
			
		}
		/// <summary>
		/// PredefinedType is appended as null when unset.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(PredefinedType);
			baseAttributes.Add(Thickness);
			return baseAttributes;
		}
	}
}
