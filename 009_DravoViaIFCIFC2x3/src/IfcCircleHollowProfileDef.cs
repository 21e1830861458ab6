/*
 * Holds the wall thickness of a hollow circular profile on top of the radius and earlier
 * attributes that the base class keeps. Parse fills one attribute per call by its position, and
 * GetAttributes returns the attributes in that same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCircleHollowProfileDef : IfcCircleProfileDef
	{
		public IfcPositiveLengthMeasure WallThickness = null;
		public IfcCircleHollowProfileDef() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { base.Parse(attribute, atbIndex); break; }
				case 3: { base.Parse(attribute, atbIndex); break; }
				// Index 4 is the only index this class stores itself; indices 0 to 3 are all
				// passed up. For example, Parse(5.0, 4) stores new IfcPositiveLengthMeasure(5.0).
				case 4: { 	
					if (attribute != null)
					{
						if (attribute is IfcPositiveLengthMeasure) { WallThickness = attribute as IfcPositiveLengthMeasure; break; }
						else { WallThickness = new IfcPositiveLengthMeasure((double)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(WallThickness);
			return atbs;
		}
	}
}
