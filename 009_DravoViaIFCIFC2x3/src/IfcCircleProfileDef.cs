/*
 * Adds a radius to the parameterized profile attributes. Parse sends indices 0 to 2 to the base
 * class and stores index 3 itself, and GetAttributes appends Radius after the base list so that it
 * sits at position 3.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCircleProfileDef : IfcParameterizedProfileDef
	{
		public IfcPositiveLengthMeasure Radius = null;
		public IfcCircleProfileDef() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { base.Parse(attribute, atbIndex); break; }
				case 3: { 	
					if (attribute != null)
					{
						// A value that is already a measure is kept as it is. Any other value is
						// unboxed as a double, so a boxed int throws InvalidCastException.
						if (attribute is IfcPositiveLengthMeasure) { Radius = attribute as IfcPositiveLengthMeasure; break; }
						else { Radius = new IfcPositiveLengthMeasure((double)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Radius);
			return atbs;
		}
	}
}
