/*
 * Subcontract construction resource. Indices 0 to 8 go to IfcConstructionResource, 9 sets the
 * subcontractor and 10 sets the job description. GetAttributes appends these two after the
 * inherited values, in the same order.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSubContractResource : IfcConstructionResource
	{
		public IfcSubContractResource() :base() { }
		
		public IfcActorSelect SubContractor;
		public IfcText JobDescription;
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
					// The value must implement IfcActorSelect, or the cast throws. Null leaves the
					// field as it was.
					if ( attribute != null ) {this.SubContractor = (IfcActorSelect)attribute;}
					break;
				case 10:
					// Keeps an IfcText as it is, or wraps a string. A value of another type throws
					// InvalidCastException.
					if ( attribute != null ) { if(attribute is IfcText) { this.JobDescription = attribute as IfcText;}  else { this.JobDescription = new IfcText((string)attribute);} }
					break;
			
			}
			
		}
		/// <summary>
		/// Fields that were never set are appended as null, so the list length does not depend on
		/// the input.
		/// </summary>
		public override List<object> GetAttributes(){ 
			List<object> baseAttributes = base.GetAttributes();
			baseAttributes.Add(SubContractor);
			baseAttributes.Add(JobDescription);
			return baseAttributes;
		}
	}
}
