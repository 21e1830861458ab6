/*
 * Point reaction with no attributes of its own. Parse forwards indices 0 to 8 to
 * IfcStructuralReaction, and GetAttributes returns exactly what the base class returns.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public class IfcStructuralPointReaction : IfcStructuralReaction
	{
		public IfcStructuralPointReaction() :base() { }
		
		/// <summary>
		/// An index outside 0 to 8 falls through the switch, so the base parser never sees it.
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
			
			}
			
		}
		public override List<object> GetAttributes(){ 
			return base.GetAttributes();
		}
	}
}
