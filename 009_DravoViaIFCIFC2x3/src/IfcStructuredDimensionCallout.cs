/*
 * Structured dimension callout with no attributes of its own. Only index 0 reaches
 * IfcDraughtingCallout's parser, and GetAttributes returns the inherited list.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuredDimensionCallout : IfcDraughtingCallout
	{
		public IfcStructuredDimensionCallout() :base() { }
		
		public override void Parse(object attribute, int atbIndex)
		{
			switch ( atbIndex ) {
				case 0:
					base.Parse(attribute, atbIndex);
					break;
			
			}
			
		}
		public override List<object> GetAttributes(){ 
			return base.GetAttributes();
		}
	}
}
