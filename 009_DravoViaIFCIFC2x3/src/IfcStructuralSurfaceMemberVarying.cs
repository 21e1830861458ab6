/*
 * Surface member whose thickness varies. Indices 0 to 8 go to IfcStructuralSurfaceMember, 9 reads
 * a list of further thicknesses and 10 reads the location shape aspect. GetAttributes appends
 * these two after the inherited values.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralSurfaceMemberVarying : IfcStructuralSurfaceMember
	{
		public IfcStructuralSurfaceMemberVarying() :base() { }
		
		public List<IfcPositiveLengthMeasure > SubsequentThickness;
		public IfcShapeAspect VaryingThicknessLocation;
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
					// Each list element must be a boxed double. It is unboxed and converted to
					// IfcPositiveLengthMeasure, so a list of 0.2 and 0.3 yields two measures. The
					// new list replaces any earlier one.
					if ( attribute != null ) {var coll = attribute as List<object>;this.SubsequentThickness = new List<IfcPositiveLengthMeasure>();foreach(var v in coll){ this.SubsequentThickness.Add((IfcPositiveLengthMeasure)(double)v);}}
					break;
				case 10:
					// Null leaves the field unchanged. A non-IfcShapeAspect value throws on the
					// cast.
					if ( attribute != null ) {this.VaryingThicknessLocation = (IfcShapeAspect)attribute;}
					break;
			
			}
			
		}
		/// <summary>
		/// Appended in parse order: the thickness list first, then the location.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(SubsequentThickness);
			baseAttributes.Add(VaryingThicknessLocation);
			return baseAttributes;
		}
	}
}
