/*
 * Adds a criterion at index 5 and its date or time at index 6 to the control attributes that the
 * base class handles at indices 0 to 4. Both fields are select types, so the casts accept any
 * object that implements the interface.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConditionCriterion : IfcControl
	{
		public IfcConditionCriterionSelect Criterion = null;
		public IfcDateTimeSelect CriterionDateTime = null;
		public IfcConditionCriterion() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { base.Parse(attribute, atbIndex); break; }
				case 3: { base.Parse(attribute, atbIndex); break; }
				case 4: { base.Parse(attribute, atbIndex); break; }
				case 5: { 	
					if (attribute != null)
					{
						// A null attribute leaves the field at its current value, which is null at
						// first. An object that does not implement the interface throws
						// InvalidCastException.
						Criterion = (IfcConditionCriterionSelect)attribute; break;
					}
					break; }
				case 6: { 	
					if (attribute != null)
					{
						CriterionDateTime = (IfcDateTimeSelect)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Criterion);
			atbs.Add(CriterionDateTime);
			return atbs;
		}
	}
}
