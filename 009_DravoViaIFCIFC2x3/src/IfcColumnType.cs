/*
 * Adds a nullable predefined column type at index 9 after the nine attributes that the base class
 * parses at indices 0 to 8. GetAttributes appends it in the same tenth position.
 */
using System.Collections.Generic;
using System;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcColumnType : IfcBuildingElementType
	{
		public IfcColumnTypeEnum? PredefinedType = null;
		public IfcColumnType() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { base.Parse(attribute, atbIndex); break; }
				case 3: { base.Parse(attribute, atbIndex); break; }
				case 4: { base.Parse(attribute, atbIndex); break; }
				case 5: { base.Parse(attribute, atbIndex); break; }
				case 6: { base.Parse(attribute, atbIndex); break; }
				case 7: { base.Parse(attribute, atbIndex); break; }
				case 8: { base.Parse(attribute, atbIndex); break; }
				case 9: { 	
					// The ToString text must match an IfcColumnTypeEnum value exactly in case, or
					// Enum.Parse throws ArgumentException. A null attribute sets the field back to
					// null rather than leaving an earlier value.
					if (attribute != null) { PredefinedType = (IfcColumnTypeEnum)Enum.Parse(typeof(IfcColumnTypeEnum), attribute.ToString()); }
					else { PredefinedType = null; }
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(PredefinedType);
			return atbs;
		}
	}
}
