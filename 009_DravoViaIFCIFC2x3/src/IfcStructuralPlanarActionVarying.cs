/*
 * Structural planar action whose load varies across the surface. Parse takes one attribute per
 * call, chosen by its position: indices 0 to 11 go to the inherited parser and 12 and 13 are
 * stored here. GetAttributes returns the inherited values followed by these two fields, in the
 * same order.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralPlanarActionVarying : IfcStructuralPlanarAction
	{
		public IfcStructuralPlanarActionVarying() :base() { }
		
		public IfcShapeAspect VaryingAppliedLoadLocation;
		public List<IfcStructuralLoad > SubsequentAppliedLoads;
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
					// A null attribute leaves the field as it was. Any other value must be an
					// IfcShapeAspect, or the cast throws InvalidCastException.
					if ( attribute != null ) {this.VaryingAppliedLoadLocation = (IfcShapeAspect)attribute;}
					break;
				case 13:
					// The attribute must be a List<object>. A fresh list replaces any earlier one,
					// and each element is cast to IfcStructuralLoad, so an element of another type
					// throws InvalidCastException.
					if ( attribute != null ) {var coll = attribute as List<object>;this.SubsequentAppliedLoads = new List<IfcStructuralLoad>();foreach(var v in coll){ this.SubsequentAppliedLoads.Add((IfcStructuralLoad)v);}}
					break;
			
			}
			
		}
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(VaryingAppliedLoadLocation);
			baseAttributes.Add(SubsequentAppliedLoads);
			return baseAttributes;
		}
	}
}
