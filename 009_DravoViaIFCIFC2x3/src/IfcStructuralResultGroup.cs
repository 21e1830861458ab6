/*
 * Result group of a structural analysis. Indices 0 to 4 go to IfcGroup, and 5 to 7 set the theory
 * type, the load group and the linear flag. Setting the load group also adds this object to that
 * group's SourceOfResultGroup list under a shared lock. GetAttributes appends the three fields in
 * parse order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralResultGroup : IfcGroup
	{
		public IfcStructuralResultGroup() :base() { }
		
		/// <summary>
		/// Starts empty; Parse and GetAttributes here never touch it.
		/// </summary>
		public List<IfcStructuralAnalysisModel > ResultGroupFor = new List<IfcStructuralAnalysisModel >();
		public IfcAnalysisTheoryTypeEnum? TheoryType;
		public IfcStructuralLoadGroup ResultForLoadGroup;
		public bool IsLinear;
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
					// Null clears the value. Otherwise the string form must name a member of the
					// enum exactly, including case, or Enum.Parse throws ArgumentException.
					if ( attribute == null ) { this.TheoryType = null; } else { this.TheoryType = (IfcAnalysisTheoryTypeEnum)Enum.Parse(typeof(IfcAnalysisTheoryTypeEnum), attribute.ToString());}
					break;
				case 6:
					// The cast throws for a value that is not an IfcStructuralLoadGroup. The lock
					// serializes concurrent additions to the group's list. Parsing the same index
					// twice adds this object to SourceOfResultGroup twice.
					if ( attribute != null ) {this.ResultForLoadGroup = (IfcStructuralLoadGroup)attribute;{ lock(IfcDocument.ConcListLock) { if(attribute is IfcStructuralLoadGroup) { (attribute as IfcStructuralLoadGroup).SourceOfResultGroup.Add(this);}}}}
					break;
				case 7:
					// The string is compared in upper case: "true", "TRUE" and "1" give true, and
					// any other text gives false. A null attribute leaves the field as it was.
					if ( attribute != null ) { this.IsLinear = false; if(attribute.ToString().ToUpper() == "TRUE" || attribute.ToString().ToUpper() == "1") this.IsLinear = true;}
					break;
			
			}
			
		}
		/// <summary>
		/// IsLinear is always appended as a boxed bool. TheoryType is appended as null when it is
		/// unset.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(TheoryType);
			baseAttributes.Add(ResultForLoadGroup);
			baseAttributes.Add(IsLinear);
			return baseAttributes;
		}
	}
}
